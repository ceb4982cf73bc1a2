using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
  /// <summary>
  /// Very small class that gathers many ui-related functions.
  /// </summary>
  public static class CommonUiUtils
  {
    [DllImport("User32.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

    /// <summary>
    /// Returns the center of a rectangle given its top-left corner and size, using integer halves;
    /// a width of 301 adds 150.
    /// </summary>
    public static Point GetDialogCenterPoint(Point leftUpperPoint, Size clientSize)
    {
      return new Point(leftUpperPoint.X + (clientSize.Width / 2), leftUpperPoint.Y + (clientSize.Height / 2));
    }

    /// <summary>
    /// sets the form to the given point. so the form center is the centerpoint.
    /// if the form would be off the screen, it is repositioned. depends on its size and the settings in FormStartPosition and Location
    /// </summary>
    /// <param name="form"></param>
    /// <param name="centerPoint"></param>
    /// <param name="clientSize"></param>
    /// <param name="defaultControl">defines the center of the given dialog. defaults to the center of the form</param>
    public static void RestoreView(Form form, Point centerPoint, Size clientSize, Control? defaultControl = null)
    {
      // A null form is ignored rather than thrown on, so callers may pass an unbuilt dialog.
      if (form == null)
        return;
      defaultControl ??= form;

      // always start at design point.
      form.StartPosition = FormStartPosition.Manual;
      // Setting ClientSize first makes form.Size include the border and caption, so the offsets
      // below cover the whole window.
      form.ClientSize = clientSize;
      Size formSize = form.Size;

      int x = centerPoint.X;
      int y = centerPoint.Y;
      Rectangle screen = new();
      // Takes the working area of the first screen that holds the center point; if none holds it,
      // the last screen's area is used.
      foreach (var allScreen in Screen.AllScreens)
      {
        screen = allScreen.WorkingArea;
        if (screen.Contains(x, y))
        {
          break;
        }
      }

      var centerX = formSize.Width / 2;
      var centerY = formSize.Height / 2;

      // With an anchor control, its center replaces the form center, so the cursor lands on that
      // control instead of the middle of the form.
      if (defaultControl != form)
      {
        // Remap coordinates to center of control defined by first parameter
        Point controlCenter = new((defaultControl.Left + defaultControl.Right) / 2, (defaultControl.Top + defaultControl.Bottom) / 2);
        // Parent must be set, since the control's bounds are in parent coordinates and have to be
        // mapped to screen coordinates.
        Point screenCenter = defaultControl.Parent.PointToScreen(controlCenter);
        // The offset is taken against the form's current location, so this assumes the form
        // already sits where its children were laid out.
        Point c = new(screenCenter.X - form.Location.X, screenCenter.Y - form.Location.Y);
        centerX = c.X;
        centerY = c.Y;
      }

      var leftWidth = centerX;
      var rightWidth = formSize.Width - centerX;
      var upHeight = centerY;
      var downHeight = formSize.Height - centerY;
      // Beginning of PlantTool extensions
      var left = x - leftWidth;
      var right = x + rightWidth;
      var up = y - upHeight;
      var down = y + downHeight;

      // x correction
      var xCorrection = 0;
      // Clamps the left edge first; only when the left edge is on screen is the right edge pulled
      // back. A form wider than the screen keeps its left edge visible.
      if ((left < screen.Left) && (left <= screen.Right))
      {
        xCorrection = screen.Left - left;
      }
      else if ((right >= screen.Left) && (right > screen.Right))
      {
        xCorrection = screen.Right - right;
      }

      left += xCorrection;

      var yCorrection = 0;
      // Same rule vertically: the top edge has priority, so the caption bar stays reachable when
      // the form is taller than the screen.
      if ((up < screen.Top) && (up <= screen.Bottom))
      {
        yCorrection = screen.Top - up;
      }
      else if ((down >= screen.Top) && (down > screen.Bottom))
      {
        yCorrection = screen.Bottom - down;
      }

      up += yCorrection;
      // End of PlantTool extensions
      form.StartPosition = FormStartPosition.Manual;
      form.SetDesktopLocation(left, up);
      // After a shift, the cursor is moved onto the anchor point so it stays over the same spot
      // the form was centered on.
      if (xCorrection != 0 || yCorrection != 0)
      {
        Cursor.Position = new Point(form.DesktopBounds.X + leftWidth, form.DesktopBounds.Y + upHeight);
      }
    }

    /// <summary>
    /// wrapper for RestoreView, moving the given form to the current cursor position. 
    /// the center of the form is used for calculation
    /// if the form would be off the screen, it is repositioned. depends on its size
    /// </summary>
    /// <param name="form"></param>
    public static void CenterToCursor(Form? form = null)
    {
      if (form == null)
        return;

      // Prefers an enabled accept button, then an enabled cancel button, so the cursor ends up
      // over the likely next click.
      Control? defaultControl = form;

      // 1st: checks for accept button
      // 2nd: checks for cancel button

      if (form.AcceptButton is Control accept && accept.Enabled)
      {
        defaultControl = accept;
      }
      else if (form.CancelButton is Control cancel && cancel.Enabled)
      {
        defaultControl = cancel;
      }

      RestoreView(form, Cursor.Position, form.ClientSize, defaultControl);
    }

    public static int GetMaxScreenHeight()
    {
      return GetMaxScreenHeight(Cursor.Position);
    }
    /// <summary>
    /// Returns the working-area height of the screen holding the point, or of the last screen if no
    /// screen contains it.
    /// </summary>
    public static int GetMaxScreenHeight(Point location)
    {
      var x = location.X;
      var y = location.Y;
      Rectangle screen = new();
      foreach (var allScreen in Screen.AllScreens)
      {
        screen = allScreen.WorkingArea;
        if (screen.Contains(x, y))
        {
          break;
        }
      }

      return screen.Height;
    }
  }
}
