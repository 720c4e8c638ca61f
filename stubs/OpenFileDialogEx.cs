// Stand-in for OpenFileDialogEx, the phone's file and folder picker, handing on to Windows Forms' own dialogs:
// Filter "(Directory)" picks a folder, any other Filter picks a file of that pattern.
using System.Windows.Forms;

namespace OpenFileDialogEx
{
    public class OpenFileDialogEx
    {
        public string Filter { get; set; }

        public string Title { get; set; }

        public string FileName { get; set; }

        public DialogResult ShowDialog()
        {
            if (Filter == "(Directory)")
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = Title;
                    DialogResult result = dialog.ShowDialog();
                    FileName = dialog.SelectedPath;
                    return result;
                }
            }
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Title;
                dialog.Filter = Filter + "|" + Filter;
                DialogResult result = dialog.ShowDialog();
                FileName = dialog.FileName;
                return result;
            }
        }
    }
}
