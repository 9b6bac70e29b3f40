/*
 * Lists the colour profiles stored in the stream configuration and tracks which one is selected,
 * using a placeholder profile with an empty id to mean "none". The list is built from
 * StreamConfigurationModel when the view model is constructed and rebuilt whenever a
 * DeleteColorProfileMessage arrives. Each rebuild also resets the selection to the placeholder.
 * Selection changes arrive through SelectColorProfileMessage or SelectColorProfile, and both go
 * through the SelectedColorProfile setter. Adding a profile writes it to the configuration file
 * before its view model joins the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Flow_Capture_Connect.Models;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Utils;

namespace Flow_Capture_Connect.UI.Settings
{
	public class ColorProfileListViewModel : ObservableObject, IRecipient<SelectColorProfileMessage>, IRecipient<DeleteColorProfileMessage>
	{
		private readonly IServiceProvider _serviceProvider;
		private readonly IMessenger _messenger;
		private bool _isVisible;
		public ICommand GoBackCommand { get; }
		public ICommand StartAddingColorProfileCommand { get; }
		public ObservableCollection<ColorProfileViewModel> ColorProfiles { get; } = new ObservableCollection<ColorProfileViewModel>();
		/// <summary>
		/// Static, so every instance of this class shares it. Each UpdateProfilesList call replaces
		/// it with a new instance, and the HasSelected properties compare the current selection
		/// against that latest instance.
		/// </summary>
		private static ColorProfileViewModel _colorProfileNone;
		private ColorProfileViewModel _selectedColorProfile;

		public ColorProfileListViewModel(IServiceProvider serviceProvider)
		{
			_serviceProvider = serviceProvider;
			_messenger = serviceProvider.GetRequiredService<IMessenger>();
			_messenger.Register<SelectColorProfileMessage>(this);
			_messenger.Register<DeleteColorProfileMessage>(this);

			GoBackCommand = new RelayCommand(GoBack);
			StartAddingColorProfileCommand = new RelayCommand(StartAddingColorProfile);

			UpdateProfilesList();
		}
		public bool IsVisible
		{
			get => _isVisible;
			set => SetProperty(ref _isVisible, value);
		}
		public ColorProfileViewModel SelectedColorProfile
		{
			get => _selectedColorProfile;
			set
			{
				// HasSelectedColorProfile and HasNotSelectedColorProfile are computed from the
				// selection, so their change notifications are raised here by hand. They are
				// raised even when SetProperty sees no change.
				SetProperty(ref _selectedColorProfile, value);
				OnPropertyChanged("HasSelectedColorProfile");
				OnPropertyChanged("HasNotSelectedColorProfile");
			}
		}
		public bool HasSelectedColorProfile
		{
			get
			{
				return _selectedColorProfile != _colorProfileNone;
			}
		}
		public bool HasNotSelectedColorProfile
		{
			get
			{
				return _selectedColorProfile == _colorProfileNone;
			}
		}
		public void SelectColorProfile(ColorProfileViewModel newSelectedProfile)
		{
			SelectedColorProfile = newSelectedProfile;
		}
		/// <summary>
		/// Clears and rebuilds the whole list rather than diffing it, so items removed from the
		/// configuration disappear. Any previous selection is dropped in favour of a fresh
		/// placeholder.
		/// </summary>
		public void UpdateProfilesList()
		{
			string[] profiles = StreamConfigurationModel.GetColorProfileIds(StreamConfigurationModel.streamContext);
			ColorProfiles.Clear();
			foreach (string profile in profiles)
			{
				var newProfile = new ColorProfileViewModel(_serviceProvider, profile);
				ColorProfiles.Add(newProfile);
			}
			_colorProfileNone = new ColorProfileViewModel(_serviceProvider, "");
			SelectedColorProfile = _colorProfileNone;
		}
		public void GoBack()
		{
			// Clears the selection in the settings menu before this panel hides.
			_messenger.Send(new ClearSettingsMenuSelectionMessage());
			IsVisible = false;
		}
		public void StartAddingColorProfile()
		{
			// The profile is created in the stream context and saved to the configuration file
			// before its view model is built, so a later UpdateProfilesList still finds it.
			string profileId = StreamConfigurationModel.CreateColorProfileWithDefaultId(StreamConfigurationModel.streamContext);
			StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
			ColorProfileViewModel newProfileViewModel = new ColorProfileViewModel(_serviceProvider, profileId);
			ColorProfiles.Add(newProfileViewModel);
			// Selection goes through the new item's own method rather than this class's setter.
			newProfileViewModel.SelectColorProfile();
		}

        public void Receive(SelectColorProfileMessage message)
        {
			// A null payload means "no selection" and maps to the placeholder profile.
			if (message.Value is null)
            {
				SelectColorProfile(_colorProfileNone);
            }
			else
            {
				SelectColorProfile(message.Value as ColorProfileViewModel);
			}
		}

        /// <summary>
        /// Deletion is handled by rebuilding the list from the configuration, which also resets the
        /// selection.
        /// </summary>
        public void Receive(DeleteColorProfileMessage message)
        {
			UpdateProfilesList();
        }
    }
}
