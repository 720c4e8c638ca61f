// Stand-in for Microsoft.WindowsMobile.Forms.ChooseContactDialog, the phone's contact picker. The contact list is the
// phone's: it is read from the text file named by the environment variable SMARTSUITE_CONTACTS, one contact a line
// as "Name;Mobile number", and the contacts that have a mobile number are listed in a small dialog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace Microsoft.WindowsMobile.Forms
{
    public class ChooseContactDialog
    {
        public string Title { get; set; }

        public string ChoosePropertyText { get; set; }

        public bool ChooseContactOnly { get; set; }

        public Control Owner { get; set; }

        public ContactProperty[] RequiredProperties { get; set; }

        public string SelectedContactName { get; private set; }

        public string SelectedPropertyValue { get; private set; }

        public DialogResult ShowDialog()
        {
            string file = Environment.GetEnvironmentVariable("SMARTSUITE_CONTACTS");
            if (String.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return DialogResult.Cancel;
            }

            List<string[]> contacts = new List<string[]>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] fields = line.Split(';');
                // RequiredProperties is never read here: every line needs a non-empty second
                // field, whatever properties were asked for, while the real dialog lists contacts
                // by the RequiredProperties it is given.
                if (fields.Length > 1 && fields[1].Trim() != "")
                {
                    contacts.Add(new string[] { fields[0].Trim(), fields[1].Trim() });
                }
            }

            using (Form form = new Form())
            {
                ListBox list = new ListBox();
                list.Dock = DockStyle.Fill;
                foreach (string[] contact in contacts)
                {
                    list.Items.Add(contact[0] + " (" + contact[1] + ")");
                }
                Label label = new Label();
                label.Text = ChoosePropertyText;
                label.Dock = DockStyle.Top;
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.Height = 32;
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);

                form.Text = Title;
                form.ClientSize = new System.Drawing.Size(240, 268);
                form.Controls.Add(list);
                form.Controls.Add(label);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                DialogResult result = form.ShowDialog(Owner == null ? null : Owner.FindForm());
                if (result != DialogResult.OK || list.SelectedIndex < 0)
                {
                    return DialogResult.Cancel;
                }
                SelectedContactName = contacts[list.SelectedIndex][0];
                SelectedPropertyValue = contacts[list.SelectedIndex][1];
                return DialogResult.OK;
            }
        }
    }
}
