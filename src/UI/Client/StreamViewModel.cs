/*
 * Holds the state behind one source-to-destination stream entry. The constructor splits the id
 * into type and name, reads each persisted setting for SourceId from StreamConfigurationModel's
 * shared streamContext into child dropdown and number-selector view models, and hands each child a
 * command. Those commands write the new value back into the context and then call
 * UpdateConfigFile. Update, run on the UI dispatcher, refreshes the thumbnail, availability and
 * streaming status from the same context. Availability and stream status changes, panel expansion
 * and collapse, and delete requests are sent to other view models through the IMessenger service,
 * each message carrying this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Resources;
using Flow_Capture_Connect.UI.Elements.Dropdown;
using Flow_Capture_Connect.UI.Elements.Input;

namespace Flow_Capture_Connect.UI.Client
{
    public class StreamViewModel : ObservableObject
    {
        private bool _headerPanelVisible;
        private bool _detailsPanelVisible;

        /// <summary>
        /// Paired with SourceId in both the stream status query and the toggle, so one source can
        /// have a separate entry for each destination.
        /// </summary>
        public string DestinationId { get; protected set; }

        /// <summary>
        /// ShowDetailsPanel and HideDetailsPanel switch the header and details panels as a pair;
        /// HidePanels clears both, and ShowHeaderPanel sets only the header.
        /// </summary>
        public bool HeaderPanelVisible
        {
            get => _headerPanelVisible;
            set => SetProperty(ref _headerPanelVisible, value);
        }

        public bool DetailsPanelVisible
        {
            get => _detailsPanelVisible;
            set => SetProperty(ref _detailsPanelVisible, value);
        }

        /// <summary>
        /// Computed from SourceType on each read. With an id such as "NDI_Cam", the type is "NDI"
        /// and the reference-level selector shows.
        /// </summary>
        public bool ReferenceLevelVisible
        {
            get => SourceType == "NDI";
        }

        /// <summary>
        /// Hidden for Display and Window sources; any other type, including a null SourceType,
        /// shows the audio options.
        /// </summary>
        public bool AudioOptionsVisible
        {   
            get => SourceType != "Display" && SourceType != "Window";
        }

        private int _streamStatus;
        private bool _isStreaming;
        private bool _isNotStreaming;
        private bool _isConnecting;

        public ICommand DeleteSourceCommand { get; }

        public ICommand PlayOrStopStreamCommand { get; }

        public ICommand ColorProfileChangedCommand { get; }
        
        public ICommand ColorProfilesInflatedCommand { get; }
        
        public ICommand ResolutionChangedCommand { get; }
        
        public ICommand BitrateChangedCommand { get; }
        
        public ICommand AudioDeviceChangedCommand { get; }
        
        public ICommand ShowDetailsPanelCommand { get; }
        
        public ICommand HideDetailsPanelCommand { get; }
        
        public ICommand AudioOffsetChangedCommand { get; }
        
        public ICommand ReferenceLevelChangedCommand { get; }

        /// <summary>
        /// The message carries this instance so receivers can tell which entry expanded.
        /// </summary>
        private void ShowDetailsPanel()
        {
            HeaderPanelVisible = false;
            DetailsPanelVisible = true;
            App.Current.Services.GetRequiredService<IMessenger>().Send(new StreamViewPanelExpandedMessage(this));
        }
        
        /// <summary>
        /// Restores the header before announcing the collapse, the reverse of ShowDetailsPanel.
        /// </summary>
        private void HideDetailsPanel()
        {
            DetailsPanelVisible = false;
            HeaderPanelVisible = true;
            App.Current.Services.GetRequiredService<IMessenger>().Send(new StreamViewPanelCollapsedMessage(this));
        }

        /// <summary>
        /// Runs through AudioOffsetChangedCommand, which the offset selector receives in the
        /// constructor. The value is stored in the context first and then written to the config
        /// file, so the file gets the new offset.
        /// </summary>
        private void AudioOffsetChanged()
        {
            StreamConfigurationModel.SetSyncOffsetForSourceId(StreamConfigurationModel.streamContext, SourceId, AudioOffsetViewModel.Value);
            StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
        }
        
        /// <summary>
        /// Same store-then-write order as AudioOffsetChanged, applied to the reference level.
        /// </summary>
        private void ReferenceLevelChanged()
        {
            StreamConfigurationModel.SetReferenceLevelForSourceId(StreamConfigurationModel.streamContext, SourceId, ReferenceLevelViewModel.Value);
            StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
        }

        /// <summary>
        /// Collapses the panel first, so the collapse message goes out before the delete message
        /// for the same instance.
        /// </summary>
        private void DeleteSource()
        {
            HideDetailsPanel();
            App.Current.Services.GetRequiredService<IMessenger>().Send(new DeleteDestinationSourceMessage(this));
        }

        /// <summary>
        /// Re-reads availability before deciding, so a source that went away since the last Update
        /// is not toggled. The status is re-read afterwards in both cases, which sends
        /// StreamStatusChangedMessage if the toggle changed it.
        /// </summary>
        private void PlayOrStopStreaming()
        {
            UpdateStatus();
            if (IsAvailable)
            {
                StreamConfigurationModel.ToggleStreamStatus(StreamConfigurationModel.streamContext, SourceId,
                    DestinationId);
            }

            UpdateStreamingStatus();
        }

        /// <summary>
        /// Setting the status recomputes all three flags, and the order matters because the
        /// IsStreaming setter forces IsNotStreaming to its inverse. For Connecting, IsStreaming
        /// becomes false, which sets IsNotStreaming true; the next line sets it back to false,
        /// leaving only IsConnecting true.
        /// </summary>
        public int StreamStatus
        {
            get => _streamStatus;
            set
            {
                SetProperty(ref _streamStatus, value);

                IsStreaming = value == (int)StreamingStatus.Streaming;
                IsNotStreaming = value == (int)StreamingStatus.NotStreaming;
                IsConnecting = value == (int)StreamingStatus.Connecting;
            }
        }

        /// <summary>
        /// Setting this directly keeps IsNotStreaming as its inverse but leaves StreamStatus and
        /// IsConnecting unchanged.
        /// </summary>
        public bool IsStreaming
        {
            get => _isStreaming;
            set
            {
                SetProperty(ref _isStreaming, value);
                IsNotStreaming = !value;
            }
        }

        public bool IsNotStreaming
        {
            get => _isNotStreaming;
            protected set => SetProperty(ref _isNotStreaming, value);
        }

        public bool IsConnecting
        {
            get => _isConnecting;
            protected set => SetProperty(ref _isConnecting, value);
        }

        private string sourceId;
        private string _sourceName;
        private string _sourceType;
        private string _folderName;
        private bool _isAvailable;
        private bool _isNotAvailable;
        private bool _showStreamPanel;
        private string _streamImageSourcePath;
        private int _streamImageSourceSize = 6;
        private DropdownViewModel _colorProfileViewModel;
        private DropdownViewModel _resolutionViewModel;
        private DropdownViewModel _bitrateViewModel;
        private DropdownViewModel _localAudioDeviceViewModel;
        private NumberSelectorViewModel _audioOffsetViewModel;
        private NumberSelectorViewModel _referenceLevelViewModel;
        private float audioOffset;
        private int fps;
        private int height;
        private bool active;
        private bool hovered;
        private BitmapSource thumbnail;

        public string SourceId
        {
            get => sourceId;
            set => SetProperty(ref sourceId, value);
        }

        public string SourceName
        {
            get => _sourceName;
            set => SetProperty(ref _sourceName, value);
        }

        public string SourceType
        {
            get => _sourceType;
            set => SetProperty(ref _sourceType, value);
        }

        public string FolderName
        {
            get => _folderName;
            set => SetProperty(ref _folderName, value);
        }

        /// <summary>
        /// IsNotAvailable follows as the inverse, since its setter is private and called only from
        /// here.
        /// </summary>
        public bool IsAvailable
        {
            get => _isAvailable;
            set
            {
                SetProperty(ref _isAvailable, value);
                IsNotAvailable = !value;
            }
        }

        public bool IsNotAvailable
        {
            get => _isNotAvailable;
            private set => SetProperty(ref _isNotAvailable, value);
        }

        public bool ShowStreamPanel
        {
            get => _showStreamPanel;
            set => SetProperty(ref _showStreamPanel, value);
        }

        public string StreamImageSourcePath
        {
            get => _streamImageSourcePath;
            set => SetProperty(ref _streamImageSourcePath, value);
        }

        public int StreamImageSourceSize
        {
            get => _streamImageSourceSize;
            set => SetProperty(ref _streamImageSourceSize, value);
        }

        public DropdownViewModel ColorProfileViewModel
        {
            get => _colorProfileViewModel;
            set => SetProperty(ref _colorProfileViewModel, value);
        }

        public DropdownViewModel ResolutionViewModel
        {
            get => _resolutionViewModel;
            set => SetProperty(ref _resolutionViewModel, value);
        }

        public DropdownViewModel BitrateViewModel
        {
            get => _bitrateViewModel;
            set => SetProperty(ref _bitrateViewModel, value);
        }

        public DropdownViewModel LocalAudioDeviceViewModel
        {
            get => _localAudioDeviceViewModel;
            set => SetProperty(ref _localAudioDeviceViewModel, value);
        }

        public NumberSelectorViewModel AudioOffsetViewModel
        {
            get => _audioOffsetViewModel;
            set => SetProperty(ref _audioOffsetViewModel, value);
        }

        public NumberSelectorViewModel ReferenceLevelViewModel
        {
            get => _referenceLevelViewModel;
            set => SetProperty(ref _referenceLevelViewModel, value);
        }

        public float AudioOffset
        {
            get => audioOffset;
            set => SetProperty(ref audioOffset, value);
        }

        public int Fps
        {
            get => fps;
            set => SetProperty(ref fps, value);
        }
        
        public int Height
        {
            get => height;
            set => SetProperty(ref height, value);
        }

        public bool Active
        {
            get => active;
            set => SetProperty(ref active, value);
        }

        public bool Hovered
        {
            get => hovered;
            set => SetProperty(ref hovered, value);
        }

        public BitmapSource Thumbnail
        {
            get => thumbnail;
            set => SetProperty(ref thumbnail, value);
        }
        
        /// <summary>
        /// Builds a WPF bitmap from the raw Bgra32 buffer returned for this source. Stride is width
        /// times the bytes-per-pixel constant; with the constant at 4, a 320-pixel-wide thumbnail
        /// has 1280-byte rows. BitmapSource.Create throws if the buffer is shorter than stride
        /// times height.
        /// </summary>
        public void UpdateThumbnail()
        {
            byte[] thumb =
                StreamConfigurationModel.GetThumbnailForSourceId(
                    StreamConfigurationModel.streamContext, sourceId);
            Thumbnail = BitmapSource.Create(
                StreamConfigurationModel.GetThumbnailWidth(),
                StreamConfigurationModel.GetThumbnailHeight(),
                1,
                1,
                PixelFormats.Bgra32,
                BitmapPalettes.WebPaletteTransparent,
                thumb,
                StreamConfigurationModel.GetThumbnailWidth() * StreamConfigurationModel.DORMEBEX_STREAM_THUMBNAIL_BYTES_PER_PIXEL);

            // Frame height and rate are refreshed with each thumbnail so the shown details stay in
            // step with the image; the log file is flushed at the end of this call.
            Height = StreamConfigurationModel.GetHeightForSourceId(StreamConfigurationModel.streamContext, sourceId);
            Fps = StreamConfigurationModel.GetFpsForSourceId(StreamConfigurationModel.streamContext, sourceId);
            StreamConfigurationModel.FlushLogFile();
        }

        private void UpdateStatus()
        {
            // Keeps the previous value to detect a change after the re-read.
            bool available = IsAvailable;
            
            // Availability status
            int availabilityStatus =
                StreamConfigurationModel.GetAvailableForSourceId(
                    StreamConfigurationModel.streamContext, sourceId);
            // Status 0 counts as available; any other value marks the source unavailable.
            IsAvailable = (availabilityStatus == 0);

            // The message is sent only on a transition, not on every poll.
            if (available != IsAvailable)
            {
                App.Current.Services.GetRequiredService<IMessenger>().Send(new SourceAvailabilityChangedMessage(this));                
            }

            // Unavailable sources drop their image. Within Update the thumbnail is built first, so
            // for an unavailable source it is created and then cleared in the same pass.
            if (!IsAvailable)
            {
                Thumbnail = null;
            }
        }

        /// <summary>
        /// Sets IsAvailable and StreamStatus through their setters so the derived flags start
        /// consistent: IsNotAvailable and IsNotStreaming true, IsStreaming and IsConnecting false.
        /// </summary>
        public StreamViewModel(string id, string destinationId)
        {
            IsAvailable = false;
            StreamStatus = (int)StreamingStatus.NotStreaming;
            DestinationId = destinationId;

            // Splits at the first underscore only, so "NDI_Cam_1" gives type "NDI" and name
            // "Cam_1". An id without an underscore yields one segment, so type and name both equal
            // the whole id.
            string[] idSegments = id.Split("_", 2);
            SourceType = idSegments.FirstOrDefault();
            SourceName = idSegments.LastOrDefault();
            SourceId = id;
            HeaderPanelVisible = true;

            // Commands are created before the child view models because each child takes its
            // command as a constructor argument.
            DeleteSourceCommand = new RelayCommand(DeleteSource);
            PlayOrStopStreamCommand = new RelayCommand(PlayOrStopStreaming);
            ColorProfileChangedCommand = new RelayCommand(ColorProfileChanged);
            ColorProfilesInflatedCommand = new RelayCommand(ColorProfilesInflated);
            ResolutionChangedCommand = new RelayCommand(ResolutionChanged);
            BitrateChangedCommand = new RelayCommand(BitrateChanged);
            AudioDeviceChangedCommand = new RelayCommand(AudioDeviceChanged);
            ShowDetailsPanelCommand = new RelayCommand(ShowDetailsPanel);
            HideDetailsPanelCommand = new RelayCommand(HideDetailsPanel);
            AudioOffsetChangedCommand = new RelayCommand(AudioOffsetChanged);
            ReferenceLevelChangedCommand = new RelayCommand(ReferenceLevelChanged);
            
            // Audio Sync View Model
            AudioOffsetViewModel =
                new NumberSelectorViewModel(Strings.StreamOptionsSyncOffset, 50, "ms",
                    AudioOffsetChangedCommand);
            AudioOffsetViewModel.Value =
                StreamConfigurationModel.GetSyncOffsetForSourceId(StreamConfigurationModel.streamContext,
                    SourceId);
            
            // Reference Audio Level View Model
            ReferenceLevelViewModel =
                new NumberSelectorViewModel(Strings.StreamOptionsReferenceLevel, 1, "dB",
                    ReferenceLevelChangedCommand);
            ReferenceLevelViewModel.Value =
                StreamConfigurationModel.GetReferenceLevelForSourceId(StreamConfigurationModel.streamContext,
                    SourceId);
            
            // Resolution View Model
            List<(int, string)> resolutionOptions = new List<(int, string)>()
            {
                // Option ids are output heights; id 0 is the "Original" entry.
                new (0, "Original"), 
                new (1080, "1080"), 
                new (720, "720"), 
                new (540, "540"), 
                new (360, "360"),
                new (270, "270")
            };
            ResolutionViewModel =
                new DropdownViewModel(Strings.StreamOptionsResolution, resolutionOptions, false, ResolutionChangedCommand);
            // resolution receives the value returned by GetScaledHeightForSourceId, which this
            // same statement has already assigned to SelectedOptionId. The check below assigns it
            // again when it is zero or more.
            int resolution =
                ResolutionViewModel.SelectedOptionId =
                    StreamConfigurationModel.GetScaledHeightForSourceId(StreamConfigurationModel.streamContext,
                        SourceId);
            if (resolution >= 0)
            {
                ResolutionViewModel.SelectedOptionId = resolution;
            }
            
            // Bitrate View Model
            List<(int, string)> bitrateOptions = new List<(int, string)>()
            {
                // Ids are the numbers passed to SetBitrateForSourceId; the labels come from
                // localized strings.
                new (1500, Strings.OutputBitrateLow), 
                new (2500, Strings.OutputBitrateMedium), 
                new (5000, Strings.OutputBitrateHigh), 
                new (8000, Strings.OutputBitrateVeryHigh), 
            };
            BitrateViewModel =
                new DropdownViewModel(Strings.StreamOptionsBitrate, bitrateOptions, false, BitrateChangedCommand);
            int bitrate =
                BitrateViewModel.SelectedOptionId =
                    StreamConfigurationModel.GetBitrateForSourceId(StreamConfigurationModel.streamContext,
                        SourceId);
            if (bitrate >= 0)
            {
                BitrateViewModel.SelectedOptionId = bitrate;
            }
            
            // Audio Device View Model
            List<string> audioDevices = new List<string>();
            // The none entry goes first, ahead of the devices reported by GetAudioDevices.
            audioDevices.Add(Strings.DropdownViewNone);
            audioDevices.AddRange(StreamConfigurationModel.GetAudioDevices());
            LocalAudioDeviceViewModel =
                new DropdownViewModel(Strings.StreamOptionsLocalAudioDevice, audioDevices, AudioDeviceChangedCommand);
            string currentDevice = StreamConfigurationModel.GetAudioDeviceForSource(
                StreamConfigurationModel.streamContext, SourceId);
            // A stored device that is not in the list, or a null one, falls back to the none
            // entry.
            if (audioDevices.Contains(currentDevice))
            {
                LocalAudioDeviceViewModel.SelectedOptionValue = currentDevice;
            }
            else
            {
                LocalAudioDeviceViewModel.SelectedOptionValue = Strings.DropdownViewNone;
            }
            
            // Color Profile View Model
            List<string> colorProfileIds = new List<string>();
            // Builds the same none-first list as for audio devices, from the profile ids in the
            // context.
            colorProfileIds.Add(Strings.DropdownViewNone);
            colorProfileIds.AddRange(StreamConfigurationModel.GetColorProfileIds(
                StreamConfigurationModel.streamContext));
            ColorProfileViewModel =
                new DropdownViewModel(Strings.StreamOptionsColorProfile, colorProfileIds, ColorProfileChangedCommand, ColorProfilesInflatedCommand);
            string colorProfile =
                StreamConfigurationModel.GetColorProfileForSourceId(
                    StreamConfigurationModel.streamContext,
                    SourceId);
            // A missing or unknown profile id selects the none entry.
            if (colorProfileIds.Contains(colorProfile))
            {
                ColorProfileViewModel.SelectedOptionValue = colorProfile;
            }
            else
            {
                ColorProfileViewModel.SelectedOptionValue = Strings.DropdownViewNone;
            }
        }

        /// <summary>
        /// Does nothing until ColorProfileViewModel is assigned, which happens last in the
        /// constructor. Choosing none removes the source's audio devices, and any other choice adds
        /// that device; both paths then write the config file.
        /// </summary>
        private void AudioDeviceChanged()
        {
            if (ColorProfileViewModel != null)
            {
                var audioDevice = LocalAudioDeviceViewModel.SelectedOptionValue;
                if (audioDevice == Strings.DropdownViewNone)
                {
                    StreamConfigurationModel.RemoveAudioDevicesFromSource(
                        StreamConfigurationModel.streamContext, SourceId);
                }
                else
                {
                    StreamConfigurationModel.AddAudioDeviceToSource(
                        StreamConfigurationModel.streamContext,
                        SourceId, audioDevice);
                }

                StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
            }
        }

        /// <summary>
        /// Has the same guard as AudioDeviceChanged. The none entry clears the profile; any other
        /// id is set as the source's profile, then the config file is written.
        /// </summary>
        private void ColorProfileChanged()
        {
            if (ColorProfileViewModel != null)
            {
                var colorProfileId = ColorProfileViewModel.SelectedOptionValue;
                if (colorProfileId == Strings.DropdownViewNone)
                {
                    StreamConfigurationModel.ClearColorProfileForSourceId(
                        StreamConfigurationModel.streamContext, SourceId);
                }
                else
                {
                    StreamConfigurationModel.SetColorProfileForSourceId(
                        StreamConfigurationModel.streamContext,
                        SourceId, colorProfileId);
                }

                StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
            }
        }
        
        /// <summary>
        /// Re-reads the profile ids each time the command runs, so profiles added after
        /// construction appear. The none entry stays first, as in the constructor.
        /// </summary>
        private void ColorProfilesInflated()
        {
            List<string> colorProfileIds = new List<string>();
            colorProfileIds.Add(Strings.DropdownViewNone);
            colorProfileIds.AddRange(StreamConfigurationModel.GetColorProfileIds(
                StreamConfigurationModel.streamContext));
            ColorProfileViewModel.UpdateOptions(colorProfileIds);
        }

        /// <summary>
        /// Any id of zero or more is stored, including 0 for Original. The config file is written
        /// even when nothing was stored.
        /// </summary>
        private void ResolutionChanged()
        {
            if (ResolutionViewModel != null)
            {
                var resolution = ResolutionViewModel.SelectedOptionId;
                if (resolution >= 0)
                {
                    StreamConfigurationModel.SetScaledHeightForSourceId(
                        StreamConfigurationModel.streamContext, SourceId, resolution);
                }

                StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
            }
        }

        /// <summary>
        /// Uses the same rule as ResolutionChanged, applied to the bitrate ids.
        /// </summary>
        private void BitrateChanged()
        {
            if (BitrateViewModel != null)
            {
                var bitrate = BitrateViewModel.SelectedOptionId;
                if (bitrate >= 0)
                {
                    StreamConfigurationModel.SetBitrateForSourceId(
                        StreamConfigurationModel.streamContext, SourceId, bitrate);
                }

                StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
            }
        }
        

        /// <summary>
        /// Compares before assigning, so StreamStatusChangedMessage goes out only when the status
        /// differs; the StreamStatus setter updates the three flags either way.
        /// </summary>
        public void UpdateStreamingStatus()
        {
            int status =
                StreamConfigurationModel.GetStreamStatus(StreamConfigurationModel.streamContext, SourceId,
                    DestinationId);

            bool changed = StreamStatus != status;

            StreamStatus = status;

            if (changed)
            {
                App.Current.Services.GetRequiredService<IMessenger>().Send(new StreamStatusChangedMessage(this));
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread through Dispatcher.Invoke, since all three steps set
        /// bound properties and the thumbnail is a WPF object; the caller blocks until they finish.
        /// The order is thumbnail, then availability (which may clear the thumbnail), then
        /// streaming status.
        /// </summary>
        public void Update()
        {
            App.Current.Dispatcher.Invoke(() =>
            {
                UpdateThumbnail();
                UpdateStatus();
                UpdateStreamingStatus();
            });
        }

        /// <summary>
        /// Hides both panels without sending the collapse message that HideDetailsPanel sends.
        /// </summary>
        public void HidePanels()
        {
            HeaderPanelVisible = false;
            DetailsPanelVisible = false;
        }

        /// <summary>
        /// Leaves DetailsPanelVisible as it is.
        /// </summary>
        public void ShowHeaderPanel()
        {
            HeaderPanelVisible = true;
        }
    }
}
