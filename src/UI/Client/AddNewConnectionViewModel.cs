/*
 * Drives the panel that shows a device connection code and its countdown. Start fetches a fresh
 * code and starts a one-second timer; each tick refreshes the countdown text and, every sixth
 * tick, polls for a token. A code is replaced when its five-minute window runs out or a poll
 * fails. Each new code is broadcast as ConnectionCodeChangedMessage so the help window stays in
 * step, and a successful poll sends StreamConnectionAddedMessage.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Services;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Timers;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Client;

public class AddNewConnectionViewModel : ObservableObject
{
    private Timer _timer;
    private readonly IMessenger _messenger;
    private readonly IServiceProvider _serviceProvider;
    private DateTime _targetTime;
    /// <summary>
    /// Counts ticks; PollForToken calls the native poll only when it reads 5, then wraps it back to
    /// 0.
    /// </summary>
    private int _timeCounter;
    private bool _callingApi;
    protected const int TIME_INTERVAL = 1000;

    private bool _isVisible = false;
    private string _connectionCode;
    private string _expirationTime;


    public bool IsVisible
    {
        get { return _isVisible; }
        set { SetProperty(ref _isVisible, value); }
    }

    public string ConnectionCode
    {
        get { return _connectionCode; }
        set { SetProperty(ref _connectionCode, value); }
    }

    public string ExpirationTime
    {
        get { return _expirationTime; }
        set { SetProperty(ref _expirationTime, value); }
    }


    public ICommand HideNewConnectionViewCommand { get; }
    public ICommand CopyToClipboardCommand { get; }
    public ICommand ShowConnectionHelpCommand { get; }


    public AddNewConnectionViewModel(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;

        _messenger = _serviceProvider.GetRequiredService<IMessenger>();

        _timer = new Timer();
        _timer.AutoReset = true;
        _timer.Interval = TIME_INTERVAL;
        _timer.Elapsed += OnElapsed;
        _timer.Enabled = false;

        HideNewConnectionViewCommand = new RelayCommand(HideNewConnectionView);
        CopyToClipboardCommand = new RelayCommand(CopyToClipboard);
        ShowConnectionHelpCommand = new RelayCommand(ShowConnectionHelp);
    }

    protected void CopyToClipboard()
    {
        var clipboard = _serviceProvider.GetRequiredService<IClipboardService>();
        clipboard.CopyText(ConnectionCode);
    }

    private void ShowConnectionHelp()
    {
        var navigation = _serviceProvider.GetRequiredService<INavigationService>();
        // The current code goes along as the dialog parameter.
        navigation.ShowDialogAsync("AddConnectionHelpView", ConnectionCode);
    }

    private void HideNewConnectionView()
    {
        _messenger.Send(new HideNewConnectionViewMessage());
    }

    public void Start()
    {
        // Forcing gets a new code and restarts the five-minute window even while the old window is
        // still running.
        SetExpirationTime(forse: true);
        _timer.Start();
    }

    public void Stop()
    {
        // The tick counter and target time are left as they are, but the next Start forces a new
        // code anyway.
        ConnectionCode = string.Empty;
        _timer.Stop();
    }

    private void OnElapsed(object sender, ElapsedEventArgs e)
    {
        SetExpirationTime();
        PollForToken();
    }

    private void PollForToken()
    {
        // Starting from 0, ticks one to five only count up. The sixth tick finds 5 and polls, then
        // the counter goes to 6 and wraps to 0, so at 1000 ms a poll runs about every six seconds.
        // If a poll is still running, that round is skipped.
        if (_timeCounter == 5 && !_callingApi)
        {
            _callingApi = true;
            try
            {
                var result = StreamConfigurationModel.PollForToken(StreamConfigurationModel.streamContext, IntPtr.Zero, IntPtr.Zero);
                // Zero means a token was obtained; any other result discards the code and fetches
                // a new one with a fresh window.
                if (result == 0)
                {
                    _messenger.Send(new StreamConnectionAddedMessage());
                }
                else
                {
                    SetExpirationTime(forse: true);
                }
            }
            finally
            {
                // The flag is cleared even if the native call throws, so later rounds can still
                // poll.
                _callingApi = false;
            }
            _timeCounter++;
        }
        else
        {
            _timeCounter++;
        }

        if (_timeCounter > 5)
        {
            _timeCounter = 0;
        }
    }

    private string GetUserCode()
    {
        return StreamConfigurationModel.GetUserCode(StreamConfigurationModel.streamContext);
    }

    private void SetExpirationTime(bool forse = false)
    {
        var duration = _targetTime - DateTime.Now;

        // On the first call _targetTime is the default date, so the duration is negative and a
        // code is generated even without forcing.
        if (duration.TotalMinutes <= 0 || forse)
        {
            GenerateNewConnectionCode();
            _targetTime = DateTime.Now.AddMinutes(5);
            duration = _targetTime - DateTime.Now;
        }

        // Seconds are zero-padded by hand: 4 minutes 7 seconds shows as 4:07, and 3 minutes 42
        // seconds as 3:42.
        if (duration.Seconds >= 10)
        {
            ExpirationTime = $"{duration.Minutes}:{duration.Seconds}";
        }
        else
        {
            ExpirationTime = $"{duration.Minutes}:0{duration.Seconds}";
        }
    }

    private void GenerateNewConnectionCode()
    {
        ConnectionCode = GetUserCode();
        var message = new ConnectionCodeChangedMessage(ConnectionCode);
        _messenger.Send(message);
    }
}
