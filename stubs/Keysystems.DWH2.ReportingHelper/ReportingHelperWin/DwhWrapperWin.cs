// Stand-in for the DWH helper library (outside code, not to be had here): the DWH programs'
// questions to the user, as message boxes.
using System.Windows.Forms;

namespace Keysystems.DWH2.ReportingHelperWin
{
    public class DwhWrapperWin
    {
        private static readonly DwhWrapperWin instance = new DwhWrapperWin();

        public static DwhWrapperWin Instance
        {
            get { return instance; }
        }

        /// <summary>Yes, No or Cancel.</summary>
        public DialogResult QuestionCancel(string question)
        {
            return MessageBox.Show(question, "Вопрос", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>Yes or No.</summary>
        public DialogResult Question(string question)
        {
            return MessageBox.Show(question, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
