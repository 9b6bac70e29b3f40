/*
 * Builds the editing controls for one colour profile and writes every edit back to the stream
 * configuration. The constructor loads the profile's values, or defaults when the id is empty. It
 * then makes one dropdown for each enumerated colour setting and one number input for each HDR
 * value, and wires every change to ValuesChanged. ValuesChanged copies all controls into the
 * profile model, then hands it to SetDataForColorProfileId and UpdateConfigFile. Rename, delete
 * and select run through commands, and delete and select also go out on the messenger for whatever
 * view model holds the profile list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Resources;
using Flow_Capture_Connect.UI.Elements.Dropdown;
using Flow_Capture_Connect.UI.Elements.Input;
using Microsoft.Extensions.DependencyInjection;

namespace Flow_Capture_Connect.UI.Settings
{
	/// <summary>
	/// One colour profile of the stream configuration. The list's placeholder has an empty id: it
	/// reads nothing from the engine and writes nothing back.
	/// </summary>
	public class ColorProfileViewModel : ObservableObject
	{
		/// <summary>
		/// Taken from the service provider and used only to announce selection and deletion of this
		/// profile.
		/// </summary>
		private readonly IMessenger _messenger;
		/// <summary>
		/// The id the engine currently knows; it changes only when a rename succeeds.
		/// </summary>
		private string _profileId;
		/// <summary>
		/// The id being edited for a rename; it can differ from ProfileId until Rename accepts it.
		/// </summary>
		private string _newProfileId;
		/// <summary>
		/// Set once the controls are built, and only for a real profile; value changes are written
		/// back only while it is set.
		/// </summary>
		private ColorProfileModel _data;

		public ICommand RenameCommand { get; }
		public ICommand DeleteCommand { get; }
		public ICommand SelectCommand { get; }

		public DropdownViewModel PrimariesViewModel { get; }
		public DropdownViewModel TransferViewModel { get; }
		public DropdownViewModel MatrixViewModel { get; }
		public DropdownViewModel RangeViewModel { get; }
		public DropdownViewModel ChromaHViewModel { get; }
		public DropdownViewModel ChromaVViewModel { get; }

		public NumberInputViewModel PrimaryRedXViewModel { get; }
		public NumberInputViewModel PrimaryRedYViewModel { get; }
		public NumberInputViewModel PrimaryGreenXViewModel { get; }
		public NumberInputViewModel PrimaryGreenYViewModel { get; }
		public NumberInputViewModel PrimaryBlueXViewModel { get; }
		public NumberInputViewModel PrimaryBlueYViewModel { get; }
		public NumberInputViewModel WhiteXViewModel { get; }
		public NumberInputViewModel WhiteYViewModel { get; }
		public NumberInputViewModel LuminanceMinViewModel { get; }
		public NumberInputViewModel LuminanceMaxViewModel { get; }
		public NumberInputViewModel MaxFallViewModel { get; }
		public NumberInputViewModel MaxCllViewModel { get; }

		public ColorProfileViewModel(IServiceProvider serviceProvider, string profileId)
		{
			_messenger = serviceProvider.GetRequiredService<IMessenger>();
			ProfileId = profileId;
			NewProfileId = profileId;

			RenameCommand = new RelayCommand(Rename);
			DeleteCommand = new RelayCommand(Delete);
			SelectCommand = new RelayCommand(SelectColorProfile);

			// An empty id gets a freshly constructed model, so the controls show its default
			// values and the engine is never asked about it.
			ColorProfileModel data = string.IsNullOrEmpty(profileId)
				? new ColorProfileModel()
				: StreamConfigurationModel.GetDataForColorProfileId(StreamConfigurationModel.streamContext, profileId);

			PrimariesViewModel = NewDropdown(Strings.SettingsColorProfilesPrimaries, ColorProfileModel.primaryIdMap, data.colorPrimaries);
			TransferViewModel = NewDropdown(Strings.SettingsColorProfilesTransfer, ColorProfileModel.transferIdMap, data.colorTransfer);
			MatrixViewModel = NewDropdown(Strings.SettingsColorProfilesMatrix, ColorProfileModel.matrixIdMap, data.colorMatrix);
			RangeViewModel = NewDropdown(Strings.SettingsColorProfilesRange, ColorProfileModel.rangeIdMap, data.colorRange);
			// Both chroma directions use the same option map, so they offer the same choices.
			ChromaHViewModel = NewDropdown(Strings.SettingsColorProfilesChromaH, ColorProfileModel.chromaIdMap, data.colorChromaH);
			ChromaVViewModel = NewDropdown(Strings.SettingsColorProfilesChromaV, ColorProfileModel.chromaIdMap, data.colorChromaV);

			// Labels combine the localised group name with an axis suffix, for example the red
			// primary label followed by " X".
			PrimaryRedXViewModel = NewInput(Strings.SettingsColorProfilesPrimaryRed + " X", data.hdrPrimaryRedX);
			PrimaryRedYViewModel = NewInput(Strings.SettingsColorProfilesPrimaryRed + " Y", data.hdrPrimaryRedY);
			PrimaryGreenXViewModel = NewInput(Strings.SettingsColorProfilesPrimaryGreen + " X", data.hdrPrimaryGreenX);
			PrimaryGreenYViewModel = NewInput(Strings.SettingsColorProfilesPrimaryGreen + " Y", data.hdrPrimaryGreenY);
			PrimaryBlueXViewModel = NewInput(Strings.SettingsColorProfilesPrimaryBlue + " X", data.hdrPrimaryBlueX);
			PrimaryBlueYViewModel = NewInput(Strings.SettingsColorProfilesPrimaryBlue + " Y", data.hdrPrimaryBlueY);
			WhiteXViewModel = NewInput(Strings.SettingsColorProfilesWhitePoint + " X", data.hdrWhiteX);
			WhiteYViewModel = NewInput(Strings.SettingsColorProfilesWhitePoint + " Y", data.hdrWhiteY);
			LuminanceMinViewModel = NewInput(Strings.SettingsColorProfilesLuminance + " Min", data.hdrLuminanceMin);
			LuminanceMaxViewModel = NewInput(Strings.SettingsColorProfilesLuminance + " Max", data.hdrLuminanceMax);
			MaxFallViewModel = NewInput(Strings.SettingsColorProfilesLightLevel + " MaxFALL", data.hdrMaxFall);
			MaxCllViewModel = NewInput(Strings.SettingsColorProfilesLightLevel + " MaxCLL", data.hdrMaxCll);

			// _data is assigned only after every control exists and holds its initial value, so
			// any ValuesChanged raised before this point returns early and construction writes
			// nothing back.
			if (!string.IsNullOrEmpty(profileId))
			{
				_data = data;
			}
		}

		public string ProfileId
		{
			get => _profileId;
			// Private so the id can change only through a successful Rename.
			private set => SetProperty(ref _profileId, value);
		}

		public string NewProfileId
		{
			get => _newProfileId;
			set => SetProperty(ref _newProfileId, value);
		}

		public void SelectColorProfile()
		{
			_messenger.Send(new SelectColorProfileMessage(this));
		}

		private void Rename()
		{
			// The engine reports whether the rename was accepted. Only then does ProfileId take
			// the new id and the file get saved; on refusal ProfileId stays and NewProfileId keeps
			// the typed text.
			if (StreamConfigurationModel.RenameColorProfileWithId(StreamConfigurationModel.streamContext, ProfileId, NewProfileId))
			{
				ProfileId = NewProfileId;
				StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
			}
		}

		private void Delete()
		{
			// The profile is removed from the engine and the file is saved before the message goes
			// out, so recipients see the profile already gone.
			StreamConfigurationModel.DeleteColorProfile(StreamConfigurationModel.streamContext, ProfileId);
			StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
			_messenger.Send(new DeleteColorProfileMessage(this));
		}

		/// <summary>
		/// Each dropdown's change command is ValuesChanged; the initial selection is applied after
		/// construction.
		/// </summary>
		private DropdownViewModel NewDropdown(string label, List<(int, string)> idMap, byte value)
		{
			var dropdown = new DropdownViewModel(label, idMap, false, new RelayCommand(ValuesChanged));
			dropdown.SelectedOptionId = value;
			return dropdown;
		}

		private NumberInputViewModel NewInput(string label, float value)
		{
			// CommittedValue is set in the initialiser before the handler below is attached, so
			// the starting value never triggers a write. The invariant culture gives "0.3127" in
			// any locale, matching the parse in Number.
			var input = new NumberInputViewModel(label) { CommittedValue = value.ToString(CultureInfo.InvariantCulture) };
			input.PropertyChanged += (_, e) =>
			{
				// Only commits react; other property changes on the input are ignored.
				if (e.PropertyName == nameof(NumberInputViewModel.CommittedValue))
				{
					ValuesChanged();
				}
			};
			return input;
		}

		/// <summary>
		/// Copies every control into the profile's values and writes them to the engine and the
		/// config file. A dropdown with nothing selected leaves its value as it was.
		/// </summary>
		private void ValuesChanged()
		{
			// Guards the placeholder profile and anything raised during construction.
			if (_data == null)
			{
				return;
			}

			// Every field is rewritten from its control on each change, not just the one that
			// changed.
			_data.colorPrimaries = SelectedByte(PrimariesViewModel, _data.colorPrimaries);
			_data.colorTransfer = SelectedByte(TransferViewModel, _data.colorTransfer);
			_data.colorMatrix = SelectedByte(MatrixViewModel, _data.colorMatrix);
			_data.colorRange = SelectedByte(RangeViewModel, _data.colorRange);
			_data.colorChromaH = SelectedByte(ChromaHViewModel, _data.colorChromaH);
			_data.colorChromaV = SelectedByte(ChromaVViewModel, _data.colorChromaV);
			_data.hdrPrimaryRedX = Number(PrimaryRedXViewModel);
			_data.hdrPrimaryRedY = Number(PrimaryRedYViewModel);
			_data.hdrPrimaryGreenX = Number(PrimaryGreenXViewModel);
			_data.hdrPrimaryGreenY = Number(PrimaryGreenYViewModel);
			_data.hdrPrimaryBlueX = Number(PrimaryBlueXViewModel);
			_data.hdrPrimaryBlueY = Number(PrimaryBlueYViewModel);
			_data.hdrWhiteX = Number(WhiteXViewModel);
			_data.hdrWhiteY = Number(WhiteYViewModel);
			_data.hdrLuminanceMin = Number(LuminanceMinViewModel);
			_data.hdrLuminanceMax = Number(LuminanceMaxViewModel);
			// Light levels are stored as whole numbers and the cast drops the fraction: "1000.7"
			// becomes 1000.
			_data.hdrMaxFall = (int)Number(MaxFallViewModel);
			_data.hdrMaxCll = (int)Number(MaxCllViewModel);

			// Runs only after all fields are copied, so the engine receives the whole profile in
			// one call.
			StreamConfigurationModel.SetDataForColorProfileId(StreamConfigurationModel.streamContext, ProfileId, _data);
			StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
		}

		private static byte SelectedByte(DropdownViewModel dropdown, byte current)
		{
			// A negative id means nothing is selected and keeps the current byte; for example -1
			// with current 2 gives 2.
			return dropdown.SelectedOptionId >= 0 ? (byte)dropdown.SelectedOptionId : current;
		}

		private static float Number(NumberInputViewModel input)
		{
			// Text that isn't a number in invariant format throws here, which stops ValuesChanged
			// before SetDataForColorProfileId is called.
			return float.Parse(input.CommittedValue, CultureInfo.InvariantCulture);
		}
	}
}
