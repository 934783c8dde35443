// Runs the program's Main from its start, each test on its own thread, and plays a user through
// it: mouse buttons and keys pressed on the window, an answer typed into the dialog and its OK
// button pressed; the picture is read off the window's BackgroundImage.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Steps : IDisposable {
  const int black = 0x000000, green = 0x00AA00, red = 0xAA0000, light_cyan = 0x55FFFF, yellow = 0xFFFF55, white = 0xFFFFFF, pink = 0xFFC0CB;
  readonly Run run = new Run();

  class Run {
    readonly Form[] before = Application.OpenForms.Cast<Form>().ToArray();
    internal readonly Thread main = new Thread(() => typeof(dotnetgraphlibrary.dotnetgraph).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
    internal readonly Form window;

    internal Run() {
      main.Start();
      window = Dialog();
      Until(() => Shows(black, 80, 20));
    }

    // Polls until the value is true or not null, for at most that many seconds.
    internal static T Until<T>(Func<T> value, double seconds = 10) {
      var end = DateTime.Now.AddSeconds(seconds);
      T v;
      while (Equals(v = value(), default(T)) && DateTime.Now < end) {
        Thread.Sleep(20);
      }
      return v;
    }

    // The form this run opened last: the window, then the dialog.
    internal Form Dialog(double seconds = 10) {
      return Until(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != window && !before.Contains(f)), seconds);
    }

    // Runs the action on the form's thread; fails if that thread does not get to it in time.
    internal T On<T>(Form form, Func<T> action) {
      var call = form.BeginInvoke(action);
      if (!call.AsyncWaitHandle.WaitOne(10000)) {
        throw new TimeoutException("the program is busy");
      }
      return (T)form.EndInvoke(call);
    }

    internal void Press(string handler, EventArgs e) {
      On(window, () => typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { e }));
    }

    internal void Click(MouseButtons button) {
      Press("OnMouseDown", new MouseEventArgs(button, 1, 200, 150, 0));
    }

    internal void Answer(Form dialog, string text) {
      On(dialog, () => {
        dialog.Controls.OfType<TextBox>().Single().Text = text;
        dialog.Controls.OfType<Button>().Single().PerformClick();
        return 0;
      });
    }

    internal int Pixel(int x, int y) {
      return On(window, () => ((Bitmap)window.BackgroundImage).GetPixel(x, y).ToArgb() & 0xFFFFFF);
    }

    // Whether the colour stands anywhere in the 200 by 16 area whose top left is x, y.
    internal bool Shows(int colour, int x, int y) {
      return On(window, () => Enumerable.Range(0, 3200).Any(i => ((Bitmap)window.BackgroundImage).GetPixel(x + i % 200, y + i / 200).ToArgb() == (colour | -0x1000000)));
    }
  }

  // Plays on through whatever the program awaits until Main returns, so that no run outlives its test.
  public void Dispose() {
    var end = DateTime.Now.AddSeconds(10);
    while (!run.main.Join(100) && DateTime.Now < end) {
      var dialog = run.Dialog(0);
      if (dialog != null) {
        run.Answer(dialog, "0");
      } else {
        run.Click(MouseButtons.Left);
        run.Click(MouseButtons.Right);
        run.Press("OnKeyDown", new KeyEventArgs(Keys.A));
      }
    }
  }

  void Up_to_the_circles() {
    run.Click(MouseButtons.Left);
    Run.Until(() => run.Pixel(2, 150) == pink);
    run.Click(MouseButtons.Right);
    Run.Until(() => run.Pixel(210, 155) == yellow);
  }

  Form Up_to_the_dialog() {
    Up_to_the_circles();
    run.Click(MouseButtons.Left);
    return run.Dialog();
  }

  [Fact]
  public void Start_opens_the_window_with_the_first_text() {
    Assert.Equal(new Size(400, 300), run.On(run.window, () => run.window.ClientSize));
    Assert.True(run.Shows(black, 80, 20));
  }

  [Fact]
  public void Left_click_clears_to_pink_with_green_text() {
    run.Click(MouseButtons.Left);
    Assert.True(Run.Until(() => run.Pixel(2, 150) == pink));
    Assert.True(run.Shows(green, 165, 100));
  }

  [Fact]
  public void Right_click_draws_the_circles() {
    Up_to_the_circles();
    Assert.Equal(yellow, run.Pixel(210, 155));
    Assert.Equal(new[] { red, yellow, green, black, light_cyan }, new[] { run.Pixel(5, 5), run.Pixel(5, 295), run.Pixel(395, 5), run.Pixel(395, 295), run.Pixel(2, 150) });
  }

  [Fact]
  public void Left_click_asks_how_many_times() {
    var dialog = Up_to_the_dialog();
    Assert.Contains("¿Cuantas veces deseas repetir esta animación?", run.On(dialog, () => dialog.Controls.Cast<Control>().Select(c => c.Text).ToArray()));
    Assert.Equal(pink, run.Pixel(210, 155));
  }

  [Fact]
  public void Answer_2_replays_the_frame_under_the_last_text() {
    run.Answer(Up_to_the_dialog(), "2");
    Assert.True(Run.Until(() => run.Pixel(2, 150) == light_cyan && run.Shows(black, 80, 20)));
    Assert.Equal(new[] { yellow, red }, new[] { run.Pixel(210, 155), run.Pixel(5, 5) });
  }

  [Fact]
  public void A_key_closes_the_window_and_Main_returns() {
    run.Answer(Up_to_the_dialog(), "1");
    Assert.True(Run.Until(() => run.Shows(black, 80, 20)));
    run.Press("OnKeyDown", new KeyEventArgs(Keys.A));
    Assert.True(run.main.Join(10000));
    Assert.True(run.window.IsDisposed);
  }

  [Fact]
  public void A_right_click_awaiting_a_left_one_changes_nothing() {
    run.Click(MouseButtons.Right);
    Assert.False(Run.Until(() => run.Pixel(2, 150) != white, 1));
  }

  // 0 and less skip the replay; a fraction replays up to the next whole number, here once.
  [Theory, InlineData("0", pink), InlineData("-1", pink), InlineData("0.5", yellow)]
  public void The_replay_ends_for_any_number(string answer, int centre) {
    run.Answer(Up_to_the_dialog(), answer);
    Assert.True(Run.Until(() => run.Shows(black, 80, 20)));
    Assert.Equal(centre, run.Pixel(210, 155));
  }

  [Fact]
  public void A_non_number_answer_leaves_the_dialog_open() {
    var dialog = Up_to_the_dialog();
    run.Answer(dialog, "abc");
    Assert.False(Run.Until(() => !run.On(dialog, () => dialog.Visible), 1));
  }
}
