// Stands in for the flowchart tool's language runtime: the Ada.* namespaces that MyType.cs names
// (nothing in them is used), ada_interpreter_pkg.adainit, a plain stand-in with nothing to set
// up, and ada_runtime_pkg.prompt_dialog, the dialog that asks the user for a value.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Ada.Strings.Unbounded.Text_IO { }
namespace Ada.Text_IO { }

public static class ada_interpreter_pkg {
  public static void adainit() {
  }
}

public static class ada_runtime_pkg {
  // Shows prompt with a text box and an OK button until the answer reads as a number.
  public static numbers.value prompt_dialog(string prompt, bool text_answer) {
    var dialog = new Form { Text = prompt, ClientSize = new Size(380, 90), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen };
    var answer = new TextBox { Location = new Point(10, 32), Width = 360 };
    var ok = new Button { Text = "OK", Location = new Point(295, 60), DialogResult = DialogResult.OK };
    double number = 0;
    dialog.Controls.AddRange(new Control[] { new Label { Text = prompt, Location = new Point(10, 10), AutoSize = true }, answer, ok });
    dialog.AcceptButton = ok;
    dialog.FormClosing += (sender, e) => e.Cancel = !double.TryParse(answer.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    dialog.ShowDialog();
    return numbers.numbers_pkg.make_value(number);
  }
}
