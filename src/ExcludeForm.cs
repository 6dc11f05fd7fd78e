using System;
using System.Windows.Forms;

namespace SmartBackup
  {
  public partial class ExcludeForm : Form
    {
    public string ExclusionListString;

    public ExcludeForm()
      {
      InitializeComponent();
      }

    private void ExcludeForm_Load(object sender, EventArgs e)
      {
      // Must be set before loading; empty pieces, like the one after the trailing '|', are
      // dropped.
      txtExclusions.Lines = this.ExclusionListString.Split(new string[] { "|"}, StringSplitOptions.RemoveEmptyEntries);
      txtExclusions.SelectionStart = txtExclusions.Text.Length;
      }

    private void btAbort_Click(object sender, EventArgs e)
      {
      this.Close();
      }

    private void btOk_Click(object sender, EventArgs e)
      {
      this.ExclusionListString = "";
      // Lines a and b give "a|b|".
      foreach (string cur_Excluded in txtExclusions.Lines)
        this.ExclusionListString += cur_Excluded + "|";
      }
    }
  }
