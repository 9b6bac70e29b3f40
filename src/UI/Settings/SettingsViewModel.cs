/*
 * Drives the settings menu, whose single item is the colour profile entry. Choosing any item shows
 * the colour profile list, and clearing the selection hides it.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Resources;
using Microsoft.Extensions.DependencyInjection;

namespace Flow_Capture_Connect.UI.Settings
{
	/// <summary>
	/// The settings page's menu: selecting its colour profiles item shows the profile list.
	/// </summary>
	public class SettingsViewModel : ObservableObject, IRecipient<ClearSettingsMenuSelectionMessage>
	{
		private string _selectedMenuItem;

		public SettingsViewModel(IServiceProvider serviceProvider)
		{
			ColorProfileListViewModel = serviceProvider.GetRequiredService<ColorProfileListViewModel>();
			// Registers for the clear message so other code can reset the menu, and with it the
			// list, without a reference to this view model.
			serviceProvider.GetRequiredService<IMessenger>().Register<ClearSettingsMenuSelectionMessage>(this);
		}

		public ColorProfileListViewModel ColorProfileListViewModel { get; }

		public List<string> MenuItems { get; } = new List<string> { Strings.SettingsColorProfiles };

		public string SelectedMenuItem
		{
			get => _selectedMenuItem;
			set
			{
				SetProperty(ref _selectedMenuItem, value);
				// Runs even when the value is unchanged; any non-null item shows the list and null
				// hides it.
				ColorProfileListViewModel.IsVisible = value != null;
			}
		}

		public void Receive(ClearSettingsMenuSelectionMessage message)
		{
			// Goes through the setter, so clearing the selection also hides the profile list.
			SelectedMenuItem = null;
		}
	}
}
