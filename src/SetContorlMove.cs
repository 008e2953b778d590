/*
 * Lets a user resize a control by dragging one of its edges with the left mouse button, within a
 * size range. The constructor hooks four mouse events on the control, and all drag state lives in
 * this object's fields. Hovering within a few pixels of an allowed edge sets a resize cursor. A
 * left press while that cursor shows latches the edge, moves with the button down resize the
 * control through InvokeInt, and release ends the drag and restores the cursor. Edge positions
 * come from converting the control's Location through the form, so they match the screen only when
 * that Location is in the form's client coordinates.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public class SetContorlMove
    {
        /// <summary>
        /// The control being resized; its Cursor also records whether the pointer is in a resize
        /// zone, which MouseDown and MouseLeave test.
        /// </summary>
        Control CON;
        /// <summary>
        /// Used only for PointToScreen, so CON.Location is treated as a point in this form's client
        /// area.
        /// </summary>
        Form FORM;
        /// <summary>
        /// Edge mode that hover testing and resizing follow. In All mode MouseMove narrows it to
        /// the dragged edge, and MouseUp restores All.
        /// </summary>
        ContorlMove MOVEENUM;
        /// <summary>
        /// Exclusive bounds: a new width or height is applied only when it lies strictly between
        /// MinSize and MaxSize in that dimension.
        /// </summary>
        Size MaxSize;
        Size MinSize;
        /// <summary>
        /// Remembers that All was requested, because MOVEENUM itself is narrowed while dragging.
        /// </summary>
        bool IsAll = false;
        /// <summary>
        /// Stores the settings, fills in missing bounds and subscribes the handlers; MaxSize and
        /// MinSize are set only here.
        /// </summary>
        public SetContorlMove(Control _con, Form _form, ContorlMove _moveEnum, Size? _maxSize, Size? _minSize)
        {
            CON = _con;
            FORM = _form;
            MOVEENUM = _moveEnum;
            if (_moveEnum == ContorlMove.All)
            {
                IsAll = true;
            }
            // With no bounds given, the range is 100 to 1000 pixels per side, so a width of 100 or
            // 1000 is rejected but 101 and 999 are accepted.
            if (_maxSize.HasValue)
                MaxSize = _maxSize.Value;
            else
                MaxSize = new Size() { Height = 1000, Width = 1000 };
            if (_minSize.HasValue)
                MinSize = _minSize.Value;
            else
                MinSize = new Size() { Height = 100, Width = 100 };
            // The handlers reference this instance, so it lives as long as the control holds them;
            // constructing another instance on the same control adds another set.
            _con.MouseDown += MouseDown;
            _con.MouseLeave += MouseLeave;
            _con.MouseMove += MouseMove;
            _con.MouseUp += MouseUp;
        }
        /// <summary>
        /// Ends any drag, whichever button is released, and returns the cursor to the default.
        /// </summary>
        private void MouseUp(object sender, MouseEventArgs e)
        {
            // Undoes the narrowing done in MouseMove so the next hover tests all four edges again.
            if (IsAll)
            {
                MOVEENUM = ContorlMove.All;
                Now_MOVEENUM = ContorlMove.All;
            }
            moveflag = false;
            CON.Cursor = Cursors.Default;
        }
        /// <summary>
        /// True from a left press on a resize cursor until the next MouseUp; MouseMove resizes only
        /// while it is set.
        /// </summary>
        bool moveflag = false;
        /// <summary>
        /// Edge latched by MouseDown in All mode. If no edge matched it stays All, and MouseMove's
        /// resize switch then finds no case and changes nothing.
        /// </summary>
        ContorlMove Now_MOVEENUM = ContorlMove.All;
        /// <summary>
        /// Starts a drag only when MouseMove has already shown a resize cursor, so a press in the
        /// control's interior does nothing.
        /// </summary>
        private void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CON.Cursor == Cursors.SizeWE || CON.Cursor == Cursors.SizeNS)
                {
                    // In a single-edge mode the edge is already known; only All has to work out
                    // which edge is under the pointer.
                    if (MOVEENUM == ContorlMove.All)
                    {
                        // MousePosition is in screen coordinates, so the edge corners are
                        // converted through FORM before comparing.
                        var MP = System.Windows.Forms.Control.MousePosition;
                        var P = FORM.PointToScreen(new Point(CON.Location.X, CON.Location.Y));
                        // The band is 9 pixels wide: with the left edge at screen X 200, pointer X
                        // values 196 through 204 count, and only points at or below the corner's Y
                        // qualify.
                        if (MP.X > P.X - 5 && MP.X < P.X + 5)
                        {
                            if (MP.Y >= P.Y)
                                Now_MOVEENUM = ContorlMove.Left;
                        }
                        else if (MP.Y > P.Y - 5 && MP.Y < P.Y + 5)
                        {
                            if (MP.X >= P.X)
                                Now_MOVEENUM = ContorlMove.Top;
                        }
                        // As on hover, the first edge that matches (left, top, right, bottom) wins, so
                        // near a corner the drag resizes the edge whose cursor was shown.
                        P = FORM.PointToScreen(new Point(CON.Location.X + CON.Width, CON.Location.Y));
                        if (Now_MOVEENUM == ContorlMove.All && MP.X > P.X - 5 && MP.X < P.X + 5)
                        {
                            if (MP.Y >= P.Y)
                                Now_MOVEENUM = ContorlMove.Right;
                        }
                        P = FORM.PointToScreen(new Point(CON.Location.X, CON.Location.Y + CON.Height));
                        if (Now_MOVEENUM == ContorlMove.All && MP.Y > P.Y - 5 && MP.Y < P.Y + 5)
                        {
                            if (MP.X >= P.X)
                                Now_MOVEENUM = ContorlMove.Down;
                        }
                    }
                    // Set even when no edge was latched, so later MouseMove calls still run the
                    // resize switch with whatever MOVEENUM holds.
                    moveflag = true;
                }
            }
        }

        /// <summary>
        /// Handles both hover feedback and resizing. The first switch picks a cursor from the
        /// pointer's screen position; then, with the left button down and a drag active, the second
        /// switch applies a new size from the control-relative e.X or e.Y.
        /// </summary>
        private void MouseMove(object sender, MouseEventArgs e)
        {
            var MP = System.Windows.Forms.Control.MousePosition;
            var flag = false;
            switch (MOVEENUM)
            {
                // Each single-edge case tests only its own edge: Left and Right show SizeWE, Top
                // and Down show SizeNS, and flag records that an edge matched.
                case ContorlMove.Left:
                    {
                        var P = FORM.PointToScreen(new Point(CON.Location.X, CON.Location.Y));
                        if (MP.X > P.X - 5 && MP.X < P.X + 5)
                        {
                            if (MP.Y >= P.Y)
                            {
                                flag = true;
                                CON.Cursor = Cursors.SizeWE;
                            }
                        }
                    }
                    break;
                case ContorlMove.Right:
                    {
                        // The right edge is at Location.X + Width; with X 50 and Width 300, the
                        // band centres on client X 350 converted to screen.
                        var P = FORM.PointToScreen(new Point(CON.Location.X + CON.Width, CON.Location.Y));
                        if (MP.X > P.X - 5 && MP.X < P.X + 5)
                        {
                            if (MP.Y >= P.Y)
                            {
                                flag = true;
                                CON.Cursor = Cursors.SizeWE;
                            }
                        }
                    }
                    break;
                case ContorlMove.Top:
                    {
                        var P = FORM.PointToScreen(new Point(CON.Location.X, CON.Location.Y));
                        if (MP.Y > P.Y - 5 && MP.Y < P.Y + 5)
                        {
                            if (MP.X >= P.X)
                            {
                                flag = true;
                                CON.Cursor = Cursors.SizeNS;
                            }
                        }
                    }
                    break;
                case ContorlMove.Down:
                    {
                        var P = FORM.PointToScreen(new Point(CON.Location.X, CON.Location.Y + CON.Height));
                        if (MP.Y > P.Y - 5 && MP.Y < P.Y + 5)
                        {
                            if (MP.X >= P.X)
                            {
                                flag = true;
                                CON.Cursor = Cursors.SizeNS;
                            }
                        }
                    }
                    break;
                // Runs the same tests as the single-edge cases, in left, top, right, bottom order.
                case ContorlMove.All:
                    {
                        var P = FORM.PointToScreen(new Point(CON.Location.X, CON.Location.Y));
                        if (MP.X > P.X - 5 && MP.X < P.X + 5)
                        {
                            if (MP.Y >= P.Y)
                            {
                                flag = true;
                                CON.Cursor = Cursors.SizeWE;
                                // This break leaves the switch, so once one edge matches, the
                                // later edges are not tested.
                                break;
                            }
                        }
                        else if (MP.Y > P.Y - 5 && MP.Y < P.Y + 5)
                        {
                            if (MP.X >= P.X)
                            {
                                flag = true;
                                CON.Cursor = Cursors.SizeNS;
                                break;
                            }
                        }
                        P = FORM.PointToScreen(new Point(CON.Location.X + CON.Width, CON.Location.Y));
                        if (MP.X > P.X - 5 && MP.X < P.X + 5)
                        {
                            if (MP.Y >= P.Y)
                            {
                                flag = true;
                                CON.Cursor = Cursors.SizeWE;
                                break;
                            }
                        }
                        P = FORM.PointToScreen(new Point(CON.Location.X, CON.Location.Y + CON.Height));
                        if (MP.Y > P.Y - 5 && MP.Y < P.Y + 5)
                        {
                            if (MP.X >= P.X)
                            {
                                flag = true;
                                CON.Cursor = Cursors.SizeNS;
                                break;
                            }
                        }
                    }
                    break;
            }
            // The cursor returns to default only when no button is held, so during a drag the
            // resize cursor stays even if the pointer leaves the band.
            if (!flag && e.Button == MouseButtons.None)
                CON.Cursor = Cursors.Default;
            if (e.Button == MouseButtons.Left)
            {
                if (moveflag)
                {
                    // In All mode this narrows MOVEENUM to the latched edge for the rest of the
                    // drag, which also limits the hover test above to that edge until MouseUp.
                    if (Now_MOVEENUM != ContorlMove.All)
                    {
                        MOVEENUM = Now_MOVEENUM;
                    }
                    switch (MOVEENUM)
                    {
                        case ContorlMove.Left:
                            // e.X is relative to the control and negative left of it. With Width
                            // 300 and e.X -20, the new width 320 is checked, then InvokeInt adds
                            // 20 and moves Location.X left by 20, so the right edge stays put.
                            if (CON.Width - e.X > MinSize.Width && CON.Width - e.X < MaxSize.Width)
                                InvokeInt(SetContorlMove.WH.Width, -e.X);
                            break;
                        case ContorlMove.Right:
                            // For the right edge the pointer's X is the new width itself: e.X 350
                            // sets Width to 350 when it is within bounds.
                            if (e.X > MinSize.Width && e.X < MaxSize.Width)
                                InvokeInt(SetContorlMove.WH.Width, e.X);
                            break;
                        case ContorlMove.Top:
                            // Mirrors Left on the Y axis: Height grows by -e.Y and the control
                            // moves up by the same amount, so the bottom edge stays put.
                            if (CON.Height - e.Y > MinSize.Height && CON.Height - e.Y < MaxSize.Height)
                                InvokeInt(SetContorlMove.WH.Height, -e.Y);
                            break;
                        case ContorlMove.Down:
                            // Mirrors Right: e.Y becomes the new Height.
                            if (e.Y > MinSize.Height && e.Y < MaxSize.Height)
                                InvokeInt(SetContorlMove.WH.Height, e.Y);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Selects which dimension InvokeInt changes.
        /// </summary>
        enum WH
        {
            Width = 0,
            Height = 1
        }
        /// <summary>
        /// Applies val as an absolute size for Right or Down, and as a delta with a matching
        /// Location shift for Left or Top; MOVEENUM at run time decides which.
        /// </summary>
        void InvokeInt(WH wh,int val)
        {
            // On a thread other than the one owning CON's handle, the change is posted to the
            // owning thread; otherwise it runs at once.
            if (CON.InvokeRequired)
            {
                Action<int> action = (int v) =>
                 {

                     switch (wh)
                     {
                         case WH.Width:
                             if (MOVEENUM == ContorlMove.Right)
                             {
                                 CON.Width = v;
                             }
                             else
                             {
                                 CON.Width += v;
                                 CON.Location = new Point(CON.Location.X - v, CON.Location.Y);
                             }
                             break;
                         case WH.Height:
                             if (MOVEENUM == ContorlMove.Down)
                             {
                                 CON.Height = v;
                             }
                             else
                             {
                                 CON.Height += v;
                                 CON.Location = new Point(CON.Location.X, CON.Location.Y - v);
                             }
                             break;
                     }
                 };
                 // BeginInvoke returns without waiting, and the action reads MOVEENUM when it
                 // runs, not when it was posted.
                 CON.BeginInvoke(action, val);
            }
            else
            {
                // Same logic as the posted action, run directly on the calling thread.
                switch (wh)
                {
                    case WH.Width:
                        if (MOVEENUM == ContorlMove.Right)
                        {
                            CON.Width = val;
                        }
                        else
                        {
                            CON.Width += val;
                            CON.Location = new Point(CON.Location.X - val, CON.Location.Y);
                        }
                        break;
                    case WH.Height:
                        if (MOVEENUM == ContorlMove.Down)
                        {
                            CON.Height = val;
                        }
                        else
                        {
                            CON.Height += val;
                            CON.Location = new Point(CON.Location.X, CON.Location.Y - val);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Clears only the two resize cursors, leaving any other cursor on the control unchanged.
        /// </summary>
        private void MouseLeave(object sender, EventArgs e)
        {
            if (CON.Cursor == Cursors.SizeWE || CON.Cursor == Cursors.SizeNS)
            {
                CON.Cursor = Cursors.Default;
            }
        }
    }
}
