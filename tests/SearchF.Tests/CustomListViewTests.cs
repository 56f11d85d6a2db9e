/*
 * Exercises CustomListView through a subclass that exposes its protected message, key and mouse
 * handlers. A middle-button down/up pair must raise MiddleButtonClick once without stopping
 * KeyDown from reaching subscribers. Shift+Down with nothing selected must select the first two
 * items. Disposing the list while a hover tooltip is pending must not fail afterwards. The Shift
 * test sets the platform keyboard state table by reflection and clears it in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SearchF.Tests
{
    public class CustomListViewTests
    {
        //保護されたメッセージ処理とキー処理を呼ぶための結果リスト
        private class TestListView : CustomListView
        {
            /// <summary>
            /// Builds a message for this control's handle with zero wParam and lParam and passes it
            /// straight to WndProc, bypassing the queue; reading Handle creates the window first if
            /// it does not exist yet.
            /// </summary>
            public void Send(int msg)
            {
                var m = Message.Create(Handle, msg, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }

            /// <summary>
            /// Calls OnKeyDown directly, so the list's own key handling runs without a real
            /// keyboard; subscribers see KeyDown only if that handling passes the event on to the
            /// base class.
            /// </summary>
            public void PressKey(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }

            /// <summary>
            /// A move with no buttons pressed at a client point, used to start the hover tooltip on
            /// an item.
            /// </summary>
            public void MoveMouse(Point point)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));
            }
        }

        [Fact]
        public void MiddleClickRaisesEventOnceAndKeyDownReachesSubscribers()
        {
            using (var list = new TestListView())
            {
                int clicks = 0;
                Keys pressed = Keys.None;
                list.MiddleButtonClick += (sender, e) => clicks++;
                list.KeyDown += (sender, e) => pressed = e.KeyCode;

                // A down and an up must count as one click; raising on both messages would make
                // clicks 2.
                list.Send(0x0207); //WM_MBUTTONDOWN
                list.Send(0x0208); //WM_MBUTTONUP
                list.PressKey(Keys.Enter);

                Assert.Equal(1, clicks);
                Assert.Equal(Keys.Enter, pressed);
            }
        }

        [Fact]
        public void ShiftArrowBeforeAnySelection_SelectsFromFirstItem()
        {
            //Mono の X11 キーボードの状態表で Shift キーを押した状態にする
            var driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Each GetField must find its private field; where one is absent it returns null and
            // the next GetValue throws NullReferenceException.
            var keyboard = driver.GetType().GetField("Keyboard", BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic).GetValue(driver);
            var keyStates = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            using (var list = new TestListView())
            {
                // Three items and no selection: Shift+Down is expected to anchor at index 0 and
                // extend to index 1.
                list.Items = new List<ListViewItem> { new ListViewItem("a"), new ListViewItem("b"), new ListViewItem("c") };
                list.VirtualListSize = 3;
                // The high bit 0x80 marks a key as held down in the state table.
                keyStates[(int)Keys.ShiftKey] = 0x80;
                try
                {
                    list.PressKey(Keys.Down);
                }
                finally
                {
                    // Cleared in finally so a throwing key press never leaves Shift held for later
                    // tests in the same process.
                    keyStates[(int)Keys.ShiftKey] = 0;
                }
                // SelectedIndices order is not relied on, so it is sorted before comparing.
                Assert.Equal(new[] { 0, 1 }, list.SelectedIndices.OrderBy(i => i));
            }
        }

        [Fact]
        public void DisposedWhileToolTipPending_StopsToolTipTimer()
        {
            using (var form = new Form())
            {
                var list = new TestListView { VirtualMode = true, Dock = DockStyle.Fill };
                list.Columns.Add("名前", 100);
                list.Items = new List<ListViewItem> { new ListViewItem("tmp") { Tag = "/tmp" } };
                list.VirtualListSize = 1;
                form.Controls.Add(list);
                form.Show();
                // Lets the form create and lay out the list so GetItemRect returns a real
                // rectangle.
                Application.DoEvents();

                var rect = list.GetItemRect(0);
                // Points 5 px inside item 0 to schedule its tooltip, then removes and disposes the
                // list before it can appear.
                list.MoveMouse(new Point(rect.X + 5, rect.Y + 5));
                form.Controls.Remove(list);
                list.Dispose();

                // No assertion follows: the test passes if pumping messages for one second after
                // disposal raises nothing from a tooltip timer left running on the disposed list.
                var end = DateTime.Now.AddSeconds(1);
                TestUtility.PumpUntil(() => DateTime.Now > end);
            }
        }
    }
}
