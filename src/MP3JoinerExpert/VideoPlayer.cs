using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The preview player: plays one file through mplayer in slave mode (ps), any video drawn in
    /// the display panel. Its buttons play, pause, stop and seek ten seconds back or forward; the
    /// slider seeks, and it and the time label follow the position.
    /// </summary>
    public class VideoPlayer
    {
        public Process ps = null;

        private Panel display;
        private TrackBar slider;
        private Label lblTime;
        private Timer timer = new Timer();
        private string filepath = "";
        private string options = "";
        private string audioOutput = "";
        private int durationMsecs = 0;
        private volatile int positionMsecs = 0;
        private volatile bool noSound = false;
        private bool paused = false;

        public VideoPlayer(Panel display, TrackBar slider, Button btnPlay, Button btnPause, Button btnStop,
            Label lblTime, Button btnForward, Button btnBackward, Form owner)
        {
            this.display = display;
            this.slider = slider;
            this.lblTime = lblTime;
            btnPlay.Click += delegate { Play(); };
            btnPause.Click += delegate { Pause(); };
            btnStop.Click += delegate { Stop(); };
            btnForward.Click += delegate { Seek(positionMsecs + 10000); };
            btnBackward.Click += delegate { Seek(positionMsecs - 10000); };
            slider.Scroll += delegate { Seek(slider.Value); };
            timer.Interval = 250;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Takes the file to play, stopping the one playing. The options are mplayer's from
        /// frmMain, made for Windows: -vo direct3d and -ao dsound are dropped (mplayer picks the
        /// outputs of this system), and -volume 0, which would set the sound to silence.
        /// </summary>
        public void Open(string filepath, int durationMsecs, string options)
        {
            if (filepath == this.filepath)
            {
                return;
            }
            Stop();
            this.filepath = filepath;
            this.durationMsecs = durationMsecs;
            this.options = options.Replace("-vo direct3d", "").Replace("-ao dsound", "").Replace("-volume 0 ", "");
            slider.Maximum = Math.Max(durationMsecs, 1);
            ShowPosition();
        }

        private bool Playing
        {
            get { return ps != null && !ps.HasExited; }
        }

        private void Play()
        {
            if (!Playing)
            {
                Start();
            }
            else if (paused)
            {
                Pause();
            }
        }

        /// <summary>
        /// Starts mplayer at the current position; the last -ss given is the one mplayer uses.
        /// </summary>
        private void Start()
        {
            ps = new Process();
            ps.StartInfo.FileName = "mplayer";
            ps.StartInfo.Arguments = options + " -ss " + VideoPlayerHelper.TimeCode(positionMsecs) + audioOutput +
                " -wid " + display.Handle.ToInt64() + " \"" + filepath + "\"";
            ps.StartInfo.UseShellExecute = false;
            ps.StartInfo.CreateNoWindow = true;
            ps.StartInfo.RedirectStandardInput = true;
            ps.StartInfo.RedirectStandardOutput = true;
            ps.StartInfo.RedirectStandardError = true;
            ps.OutputDataReceived += new DataReceivedEventHandler(ps_OutputDataReceived);
            ps.ErrorDataReceived += delegate { };
            noSound = false;
            paused = false;
            ps.Start();
            ps.BeginOutputReadLine();
            ps.BeginErrorReadLine();
            timer.Start();
        }

        private void Send(string command)
        {
            try
            {
                ps.StandardInput.WriteLine(command);
                ps.StandardInput.Flush();
            }
            catch (IOException)
            {
                // mplayer has just ended; the timer notices it.
            }
        }

        private void Pause()
        {
            if (Playing)
            {
                Send("pause");
                paused = !paused;
            }
        }

        private void Stop()
        {
            if (Playing)
            {
                Send("quit");
                if (!ps.WaitForExit(1000))
                {
                    ps.Kill();
                }
            }
            timer.Stop();
            positionMsecs = 0;
            ShowPosition();
        }

        private void Seek(int msecs)
        {
            positionMsecs = Math.Max(0, Math.Min(msecs, durationMsecs));
            if (Playing)
            {
                Send((paused ? "pausing_keep " : "") + "seek " + (positionMsecs / 1000.0).ToString(CultureInfo.InvariantCulture) + " 2");
            }
            ShowPosition();
        }

        private void ps_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }
            Match position = Regex.Match(e.Data, @"^ANS_TIME_POSITION=([\d.]+)");
            if (position.Success)
            {
                positionMsecs = (int)(double.Parse(position.Groups[1].Value, CultureInfo.InvariantCulture) * 1000);
            }
            else if (e.Data.StartsWith("Audio: no sound"))
            {
                noSound = true;
            }
        }

        /// <summary>
        /// Asks mplayer where it is. When it has ended: if it found no sound device it plays again
        /// with the null output (the position still runs), else the player stops.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (!Playing)
            {
                if (noSound && audioOutput == "")
                {
                    audioOutput = " -ao null";
                    Start();
                    return;
                }
                Stop();
                return;
            }
            if (!paused)
            {
                Send("pausing_keep_force get_time_pos");
            }
            ShowPosition();
        }

        private void ShowPosition()
        {
            slider.Value = Math.Min(positionMsecs, slider.Maximum);
            lblTime.Text = TimeSpan.FromMilliseconds(positionMsecs).ToString(@"hh\:mm\:ss") + " / " +
                TimeSpan.FromMilliseconds(durationMsecs).ToString(@"hh\:mm\:ss");
        }
    }
}
