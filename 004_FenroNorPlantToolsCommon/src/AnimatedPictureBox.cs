/*
 * Shows a multi-frame image as an animation by stepping its time frames on a WinForms timer and
 * drawing the selected frame itself while animating, falling back to normal PictureBox painting
 * otherwise. SetAnimationImage must run before StartAnimation or StopAnimation, since those use
 * the image and timer it sets up. The timer ticks once per second, so each frame is shown for one
 * second whatever delays the image carries.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace FenroNor.PlantToolsCommon
{
    public class AnimatedPictureBox : PictureBox
    {
        #region Private members

        private Image m_animatedGif;
        private int m_currentFrameIndex;
        private Timer m_timer;
        private bool m_showAnimatedImage;

        #endregion

        #region Public methods

        public AnimatedPictureBox() : base()
        {
        }

        public void SetAnimationImage(System.Drawing.Image animationImage)
        {
            // The timer is created and hooked up only once, so calling this again swaps the image
            // without adding a second Tick handler.
            if (m_timer == null)
            {
                m_timer = new Timer();
                m_timer.Interval = 1000;
                m_timer.Tick += OnTimer_Tick;
            }
            // Save our original image
            m_animatedGif = animationImage;
            m_currentFrameIndex = 0;
        }

        public void StartAnimation()
        {
            m_showAnimatedImage = true;
            m_animatedGif.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, m_currentFrameIndex);
            m_timer.Start();
        }

        public void StopAnimation()
        {
            m_showAnimatedImage = false;
            m_timer.Stop();
            m_currentFrameIndex = 0;
            // Returning to frame 0 leaves the image ready for the next StartAnimation; no repaint
            // is requested here, so base painting takes over at the next paint.
            m_animatedGif.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, m_currentFrameIndex);
        }

        #endregion

        #region Private methods

        private void OnTimer_Tick(object sender, EventArgs e)
        {
            // Advance to next Frame
            m_currentFrameIndex++;
            // Wraps to the first frame after the last; with 4 frames the index runs 0, 1, 2, 3, 0.
            if (m_currentFrameIndex == m_animatedGif.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time))
            {
                m_currentFrameIndex = 0;
            }
            m_animatedGif.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, m_currentFrameIndex);
            Invalidate(); // causes Repaint
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_showAnimatedImage)
            {
                // Draws the frame last chosen by SelectActiveFrame, unscaled at the top-left
                // corner, so SizeMode has no effect while animating.
                e.Graphics.DrawImage(m_animatedGif, new Point(0, 0));
            }
            else
            {
                base.OnPaint(e);
            }
        }

        #endregion

    }
}
