// Stands in for the flowchart tool's graphics library `dotnetgraphlibrary`: one Windows Forms
// window whose drawing area shows a picture (its BackgroundImage) that each call draws into and
// shows at once, and waits for a mouse button or a key pressed in that window.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace dotnetgraphlibrary {
  public enum Color_Type { Black, Blue, Green, Cyan, Red, Magenta, Brown, Light_Gray, Dark_Gray, Light_Blue, Light_Green, Light_Cyan, Light_Red, Light_Magenta, Yellow, White, Orange, Pink }

  public enum Mouse_Button { Left_Button, Right_Button }

  public static class dotnetgraph {
    // 0xRRGGBB in Color_Type order: the classic 16 PC colours, then orange and pink.
    static readonly int[] palette = { 0x000000, 0x0000AA, 0x00AA00, 0x00AAAA, 0xAA0000, 0xAA00AA, 0xAA5500, 0xAAAAAA, 0x555555, 0x5555FF, 0x55FF55, 0x55FFFF, 0xFF5555, 0xFF55FF, 0xFFFF55, 0xFFFFFF, 0xFFA500, 0xFFC0CB };
    static graph_window window;

    class graph_window : Form {
      internal MouseButtons pressed;
      internal bool key_pressed;

      protected override void OnMouseDown(MouseEventArgs e) {
        pressed = e.Button;
      }

      protected override void OnKeyDown(KeyEventArgs e) {
        key_pressed = true;
      }
    }

    static Color colour(Color_Type c) {
      return Color.FromArgb(palette[(int)c] | unchecked((int)0xFF000000));
    }

    static void draw(Action<Graphics> paint) {
      using (var g = Graphics.FromImage(window.BackgroundImage)) {
        paint(g);
      }
      window.Refresh();
    }

    // Handles the window's events; if the user has closed the window, the program ends.
    static void pump() {
      Application.DoEvents();
      if (window.IsDisposed) {
        Environment.Exit(0);
      }
      Thread.Sleep(10);
    }

    public static void Open_Graph_Window(int width, int height) {
      window = new graph_window { ClientSize = new Size(width, height), FormBorderStyle = FormBorderStyle.FixedSingle, MaximizeBox = false, BackgroundImage = new Bitmap(width, height), BackgroundImageLayout = ImageLayout.None };
      Clear_Window(Color_Type.White);
      window.Show();
      Application.DoEvents();
    }

    public static void Set_Window_Title(string title) {
      window.Text = title;
    }

    public static void Display_Text(int x, int y, string text, Color_Type c) {
      draw(g => g.DrawString(text, window.Font, new SolidBrush(colour(c)), x, y));
    }

    public static void Clear_Window(Color_Type c) {
      draw(g => g.Clear(colour(c)));
    }

    public static void Draw_Circle(int x, int y, int radius, Color_Type c, bool filled) {
      var box = new Rectangle(x - radius, y - radius, 2 * radius, 2 * radius);
      draw(g => {
        if (filled) {
          g.FillEllipse(new SolidBrush(colour(c)), box);
        } else {
          g.DrawEllipse(new Pen(colour(c)), box);
        }
      });
    }

    public static void Wait_For_Mouse_Button(Mouse_Button button) {
      var wanted = button == Mouse_Button.Left_Button ? MouseButtons.Left : MouseButtons.Right;
      window.pressed = MouseButtons.None;
      while (window.pressed != wanted) {
        pump();
      }
    }

    public static void Wait_For_Key() {
      window.key_pressed = false;
      // The window takes the keys back, from the dialog that may have had them.
      window.Focus();
      while (!window.key_pressed) {
        pump();
      }
    }

    public static void Close_Graph_Window() {
      window.Close();
    }
  }
}
