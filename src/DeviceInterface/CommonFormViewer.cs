/*
 * Shows and closes a topmost wait window, marshalling both steps through Invoke onto the parent
 * form's UI thread so worker threads can call them; closing acts on whichever window was created
 * last.
 */
using System.Windows.Forms;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    ///     共用页面类
    /// </summary>
    public class CommonFormViewer
    {
        /// <summary>
        ///     显示等待界面
        /// </summary>
        /// <param name="parent"></param>
        public void ShowWaitDialog(Form parent)
        {
            parent.Invoke(new MethodInvoker(ShowWait));
        }

        /// <summary>
        /// Until the first show, this holds a dialog that has never been displayed.
        /// </summary>
        private WaitDialog waitingForm = new WaitDialog();

        private void ShowWait()
        {
            // Each show creates a fresh dialog, which the next close uses.
            waitingForm = new WaitDialog();
            //设置最顶层显示
            waitingForm.TopMost = true;
            waitingForm.Show();
        }

        /// <summary>
        ///     关闭等待界面
        /// </summary>
        /// <param name="parent"></param>
        public void CloseWaitDialog(Form parent)
        {
            parent.Invoke(new MethodInvoker(CloseWait));
        }

        private void CloseWait()
        {
            waitingForm.Close();
        }
    }
}
