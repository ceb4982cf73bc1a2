/*
 * Places a splash-screen wait form at a chosen screen point by switching the manager to a manual
 * start position. The overloads feed into one another: a UserControl or Form gives a rectangle, a
 * rectangle gives its centre point, and the point overload sets the manager. Empty inputs fall
 * back to the static defaults, and when those are empty too the manager is left untouched. Each
 * overload logs an exception and rethrows it, so one failure is logged once per overload it passes
 * through.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using log4net;

namespace FenroNor.PlantToolsCommon.Extensions
{
    public static class SplashScreenManagerExtension
    {
        private static ILog Log
        {
            get { return global::FenroNor.PlantToolLogger.LogHelper.Log(); }
        }

        public static void SetWaitFormLocation(this SplashScreenManager splashScreenManager, Point splashFormLocation)
        {
            try
            {
                // Point.Empty is (0,0), so an explicit origin point is treated as missing and
                // replaced by DefaultWaitFormLocationPoint.
                if (splashFormLocation.IsEmpty)
                {
                    splashFormLocation = DefaultWaitFormLocationPoint;
                }
                if (!splashFormLocation.IsEmpty)
                {
                    splashScreenManager.SplashFormStartPosition = SplashFormStartPosition.Manual;
                    splashScreenManager.SplashFormLocation = splashFormLocation;
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                throw;
            }
        }

        public static void SetWaitFormLocation(this SplashScreenManager splashScreenManager, Rectangle parentBounds)
        {
            try
            {
                if (parentBounds.IsEmpty)
                {
                    // Only the rectangle default is used here, so with an empty
                    // DefaultWaitFormLocationRectangle nothing is set, even when
                    // DefaultWaitFormLocationPoint was set directly.
                    parentBounds = DefaultWaitFormLocationRectangle;
                }
                if (!parentBounds.IsEmpty)
                {
                    // Takes the centre of the bounds: X 100, Y 50, width 400, height 300 gives
                    // (300, 200), and integer division drops halves.
                    Point splashFormLocation = new Point() { X = parentBounds.X + parentBounds.Width / 2, Y = parentBounds.Y + parentBounds.Height / 2 };
                    SetWaitFormLocation(splashScreenManager, splashFormLocation);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                throw;
            }
        }
        public static void SetWaitFormLocation(this SplashScreenManager splashScreenManager, Form parentForm)
        {
            try
            {
                if (parentForm != null)
                {
                    Rectangle parentBounds = parentForm.Bounds;
                    SetWaitFormLocation(splashScreenManager, parentBounds);
                }
                else
                {
                    SetWaitFormLocation(splashScreenManager, Rectangle.Empty);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                throw;
            }
        }
        public static void SetWaitFormLocation(this SplashScreenManager splashScreenManager, UserControl parentControl)
        {
            try
            {
                if (parentControl != null)
                {
                    // ClientRectangle is in control coordinates, so it is mapped to screen
                    // coordinates before the centre is taken.
                    Rectangle parentBounds = parentControl.RectangleToScreen(parentControl.ClientRectangle);
                    SetWaitFormLocation(splashScreenManager, parentBounds);
                }
                else
                {
                    SetWaitFormLocation(splashScreenManager, Rectangle.Empty);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                throw;
            }
        }
        /// <summary>
        /// Same as passing Rectangle.Empty, so only the default rectangle decides the location.
        /// </summary>
        public static void SetWaitFormLocation(this SplashScreenManager splashScreenManager)
        {
            try
            {
                splashScreenManager.SetWaitFormLocation(Rectangle.Empty);
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                throw;
            }
        }

        /// <summary>
        /// Setting a non-empty rectangle also sets DefaultWaitFormLocationPoint to its centre;
        /// setting Rectangle.Empty leaves the previous point in place.
        /// </summary>
        public static Rectangle DefaultWaitFormLocationRectangle
        {
            get
            {
                return _defaultWaitFormLocationPoint;
            }
            set
            {
                _defaultWaitFormLocationPoint = value;
                if (!_defaultWaitFormLocationPoint.IsEmpty)
                {
                    DefaultWaitFormLocationPoint = new Point { X = _defaultWaitFormLocationPoint.X + _defaultWaitFormLocationPoint.Width / 2, Y = _defaultWaitFormLocationPoint.Y + _defaultWaitFormLocationPoint.Height / 2 };
                }
            }
        }
        private static Rectangle _defaultWaitFormLocationPoint = Rectangle.Empty;
        public static Point DefaultWaitFormLocationPoint { get; set; } = Point.Empty;



    }
}
