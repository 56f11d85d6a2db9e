using System;
using System.Windows.Forms;
using Xunit;

namespace SearchF.Tests
{
    public class CustomListViewTests
    {
        //保護されたメッセージ処理とキー処理を呼ぶための結果リスト
        private class TestListView : CustomListView
        {
            public void Send(int msg)
            {
                var m = Message.Create(Handle, msg, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }

            public void PressKey(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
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

                list.Send(0x0207); //WM_MBUTTONDOWN
                list.Send(0x0208); //WM_MBUTTONUP
                list.PressKey(Keys.Enter);

                Assert.Equal(1, clicks);
                Assert.Equal(Keys.Enter, pressed);
            }
        }
    }
}
