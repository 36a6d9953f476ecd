using System;
using System.Windows.Forms;

namespace Tests
{
  public static class Ui
  {
    /// <summary>
    /// Runs an action that shows a modal dialog and, once the dialog is up, hands it to the answer,
    /// which must close it. Returns the dialog.
    /// </summary>
    public static Form Modal(Action show, Action<Form> answer)
    {
      Form dialog = null;
      using (Timer timer = new Timer { Interval = 50 })
      {
        timer.Tick += delegate
        {
          if (dialog != null)
            return;
          foreach (Form form in Application.OpenForms)
            if (form.Modal)
              dialog = form;
          if (dialog != null)
            answer(dialog);
        };
        timer.Start();
        show();
      }
      return dialog;
    }
  }
}
