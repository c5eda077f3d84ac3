/*
 * A Label that blinks: a Windows Forms timer alternates Text between the stored string and empty
 * on each tick, and can also give ForeColor a random color each tick. Stop forces one last tick
 * that shows the full text and halts the timer, and Start resumes blinking.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WELVINEX
{
    class BlinkLabel : Label
    {
        private Timer BlinkTimer;
        private String TextToShow;
        private bool CanStop;
        private bool CanShow;
        private bool CanChangeColor;

        public BlinkLabel(string text)
            : this(text, 1000, false){ }

        public BlinkLabel(string text, int interval)
            : this(text, interval, false) { }

        public BlinkLabel(string text, int interval, bool changecolor)
        {
            TextToShow = text;
            BlinkTimer = new Timer();
            AutoSize = true;
            BlinkTimer.Interval = interval;
            BlinkTimer.Tick += new EventHandler(Timer_Tick);
            // The constructor never sets Text, so the label stays empty until the first tick, one
            // interval later.
            BlinkTimer.Start();
            CanStop = false;
            CanShow = true;
            CanChangeColor = changecolor;
        }

        public void Timer_Tick(Object sender, EventArgs e)
        {
            if (!CanStop)
            {
                // CanShow starts true, so the first tick shows the text and the next one clears
                // it.
                Text = CanShow ? TextToShow : "";
                CanShow = !CanShow;
            }
            else
            {
                Text = TextToShow;
                BlinkTimer.Stop();
            }
            // Recoloring also runs on the final tick that Stop triggers.
            if (CanChangeColor)
            {
                Color Acolor = GetColor();
                // No recoloring happens while ForeColor equals BackColor.
                if (ForeColor != BackColor)
                {
                    ForeColor = Acolor;
                }
            }
        }

        public void Start()
        {
            BlinkTimer.Start();
            CanStop = false;
            CanShow = true;
        }
        public void Stop()
        {
            CanStop = true;
            // Calling the handler directly with CanStop set runs the else branch at once, so the
            // text is restored without waiting for the timer.
            Timer_Tick(null, null);
        }

        public int Interval
        {
            get
            {
                return BlinkTimer.Interval;
            }
            set
            {
                try
                {
                    BlinkTimer.Interval = value;
                }
                catch (Exception)
                {
                    // Timer.Interval throws for values below 1, so a value such as 0 becomes 1000.
                    BlinkTimer.Interval = 1000;
                }
            }
        }

        public bool ChangeColor
        {
            get
            {
                return CanChangeColor;
            }
            set
            {
                CanChangeColor = value;
            }
        }
        
        public Color GetColor()
        { 
            // A new generator is seeded from the clock ticks, cast to int, on every call.
            Random rn = new Random((int)(DateTime.Now.Ticks));
            int Red = rn.Next(0, 255);
            int Blue = rn.Next(0, 255);
            int Green = rn.Next(0, 255);
            // The upper bound of Next is exclusive, so each component is between 0 and 254.
            return Color.FromArgb(Red, Blue, Green);
        }
    }
}
