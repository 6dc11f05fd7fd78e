// Stand-in for the Welmeren library (the maker's shared library): messages and progress in a status label.
using System.Windows.Forms;

namespace Welmeren
{
    public class CNotifier
    {
        private readonly Label _Status;
        private readonly string _RestingText;
        private string _Activity;
        private int _Steps;
        private int _Done;

        public CNotifier(Label p_Status, string p_RestingText)
        {
            _Status = p_Status;
            _RestingText = p_RestingText;
            _Status.Text = _RestingText;
        }

        public void AddMessage(string p_Message)
        {
            _Status.Text = p_Message;
            _Status.Refresh();
        }

        public void ActivityStart(string p_Activity, int p_Steps)
        {
            _Activity = p_Activity;
            _Steps = p_Steps;
            _Done = 0;
            ShowActivity();
        }

        /// <summary>Counts one step and lets the window handle what is pending.</summary>
        public void ActivityDo()
        {
            _Done++;
            ShowActivity();
            Application.DoEvents();
        }

        public void ActivityEnd()
        {
            AddMessage(_RestingText);
        }

        private void ShowActivity()
        {
            AddMessage(_Activity + " (" + _Done + "/" + _Steps + ")");
        }
    }
}
