/*
 * Opens a 400 by 300 graphics window and walks the user through a left click and then a right
 * click. It then draws a picture of filled circles, asks how many times to replay that picture,
 * redraws it that many times, and closes the window after a key press. Apart from the first title,
 * every literal is wrapped by numbers_pkg.make_value or make_string_value and unwrapped by
 * integer_of or string_of before a graph call uses it. The only state is two numbers.value locals:
 * a counts replays and b holds the user's answer.
 */
using System;
using Ada.Strings.Unbounded;
using Ada.Strings.Unbounded.Text_IO;
using Ada.Text_IO;
using numbers;
using dotnetgraphlibrary;


class MyType {
  static System.Random random_generator;
  public static void Main() {
    random_generator = new System.Random();
    // Called ahead of every numbers_pkg and graph call below, so the Ada runtime is set up before
    // any of them runs.
    ada_interpreter_pkg.adainit();
    {
      // a and b get fresh objects here, but both are reassigned at 39 and 40 before they are first
      // read.
      numbers.value a=new numbers.value();   
      numbers.value b=new numbers.value();   
      // The window size fixes the coordinates used later: x runs up to 400 and y up to 300, which
      // is why the corner dots sit at 5 and 395 across and at 5 and 295 down.
      dotnetgraphlibrary.dotnetgraph.Open_Graph_Window(numbers_pkg.integer_of(numbers_pkg.make_value((double)(400))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(300))));
      dotnetgraphlibrary.dotnetgraph.Set_Window_Title("RAPTORGraph");
      // This call replaces the title set on the line above, so only this string shows once both
      // have run.
      dotnetgraphlibrary.dotnetgraph.Set_Window_Title(numbers_pkg.string_of(numbers_pkg.make_string_value("interfaz gráfica en Raptor")));
      // Text goes at (80, 20), and every later prompt reuses that position. Each prompt that
      // follows comes after a Clear_Window, so the texts do not overlap.
      dotnetgraphlibrary.dotnetgraph.Display_Text(numbers_pkg.integer_of(numbers_pkg.make_value((double)(80))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(20))), numbers_pkg.string_of(numbers_pkg.make_string_value("Click izquierdo para continuar")), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(0)))));
      // Blocks until mouse button value 0 is pressed, the click the text above asks for. No
      // drawing happens until it returns.
      dotnetgraphlibrary.dotnetgraph.Wait_For_Mouse_Button(((dotnetgraphlibrary.Mouse_Button)numbers_pkg.integer_of(numbers_pkg.make_value((double)(0)))));
      // Clearing removes the first prompt before the confirmation and the next prompt are written.
      dotnetgraphlibrary.dotnetgraph.Clear_Window(((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(17)))));
      // The confirmation sits at (165, 100) and stays on screen together with the prompt written
      // just after it.
      dotnetgraphlibrary.dotnetgraph.Display_Text(numbers_pkg.integer_of(numbers_pkg.make_value((double)(165))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(100))), numbers_pkg.string_of(numbers_pkg.make_string_value("Perfecto!!")), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(2)))));
      dotnetgraphlibrary.dotnetgraph.Display_Text(numbers_pkg.integer_of(numbers_pkg.make_value((double)(80))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(20))), numbers_pkg.string_of(numbers_pkg.make_string_value("Ahora presiona Clic derecho!!")), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(0)))));
      // Button value 1 is awaited here, the click the preceding text names, so a press of the
      // other button does not move the program on.
      dotnetgraphlibrary.dotnetgraph.Wait_For_Mouse_Button(((dotnetgraphlibrary.Mouse_Button)numbers_pkg.integer_of(numbers_pkg.make_value((double)(1)))));
      // The drawing that follows appears on the colour-11 background. The loop body later repeats
      // the same steps in the same order.
      dotnetgraphlibrary.dotnetgraph.Clear_Window(((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(11)))));
      // Arguments are x, y, radius, colour and a fill flag. integer_of(1) != 0 is true, so every
      // circle here is filled. With radius 5 at (5, 5), the dot spans x from 0 to 10, touching the
      // window's top-left corner.
      dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(4)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
      // The same dot at y 295 reaches down to 295 + 5 = 300, the bottom edge of the 300-high
      // window.
      dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(295))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(14)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
      // At x 395 the dot reaches 395 + 5 = 400, the right edge. Together these four dots mark the
      // window's four corners.
      dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(395))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(2)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
      dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(395))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(295))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(0)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
      // The large circle at (210, 155) with radius 120 spans x from 90 to 330 and y from 35 to
      // 275, so it fits inside the window.
      dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(210))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(155))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(120))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(17)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
      // The four large circles share centre and radius and differ only in colour. Each filled one
      // covers the last, so the colour-14 circle drawn fourth is what stays visible.
      dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(210))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(155))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(120))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(4)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
      dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(210))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(155))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(120))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(2)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
      dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(210))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(155))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(120))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(14)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
      // Drawn after the circles at (80, 20), so this prompt lies above the top of the big circle,
      // which starts at y 35.
      dotnetgraphlibrary.dotnetgraph.Display_Text(numbers_pkg.integer_of(numbers_pkg.make_value((double)(80))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(20))), numbers_pkg.string_of(numbers_pkg.make_string_value("Ahora presiona Clic Izquierdo!!")), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(0)))));
      // Waits again on button value 0. The replay question below is asked only after this click.
      dotnetgraphlibrary.dotnetgraph.Wait_For_Mouse_Button(((dotnetgraphlibrary.Mouse_Button)numbers_pkg.integer_of(numbers_pkg.make_value((double)(0)))));
      // The window is cleared before the question, so the replays start from a blank screen.
      dotnetgraphlibrary.dotnetgraph.Clear_Window(((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(17)))));
      // a counts completed replays and starts at 0. b is set to 0 here and then overwritten by the
      // dialog result.
      a = numbers_pkg.make_value((double)(0))._deep_clone();
      b = numbers_pkg.make_value((double)(0))._deep_clone();
      {
        string prompt;
        prompt = ((numbers_pkg.string_of(numbers_pkg.make_string_value("¿Cuantas veces deseas repetir esta animación?"))));
        // b receives whatever numbers.value prompt_dialog returns. No range check is made on it
        // before the loop compares it with a.
        b = ada_runtime_pkg.prompt_dialog(prompt, false)._deep_clone();
      }

      // Replays until the counter a reaches b, so the loop runs b times when b is a non-negative
      // whole number. A zero or negative answer skips the loop; a fractional answer is reached
      // at the next whole number above it.
      while (true) {
        if (numbers_pkg.Oge(a, b)) {
          break;
        }
        dotnetgraphlibrary.dotnetgraph.Clear_Window(((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(11)))));
        dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(4)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
        dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(295))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(14)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
        dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(395))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(2)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
        dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(395))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(295))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(5))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(0)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
        dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(210))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(155))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(120))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(17)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
        dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(210))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(155))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(120))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(4)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
        dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(210))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(155))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(120))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(2)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
        dotnetgraphlibrary.dotnetgraph.Draw_Circle(numbers_pkg.integer_of(numbers_pkg.make_value((double)(210))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(155))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(120))), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(14)))), (numbers_pkg.integer_of(numbers_pkg.make_value((double)(1))) != 0));
        // The step of 1 sets the replay count. For example, an answer of 3 gives passes at a = 0,
        // 1 and 2, and the test at a = 3 ends the loop.
        a = numbers_pkg.Oadd(a, numbers_pkg.make_value((double)(1)))._deep_clone();
      }
      // This prompt is drawn over the last replayed picture, or over the cleared window if the
      // loop never ran.
      dotnetgraphlibrary.dotnetgraph.Display_Text(numbers_pkg.integer_of(numbers_pkg.make_value((double)(80))), numbers_pkg.integer_of(numbers_pkg.make_value((double)(20))), numbers_pkg.string_of(numbers_pkg.make_string_value("Presiona cualquier tecla para salir")), ((dotnetgraphlibrary.Color_Type)numbers_pkg.integer_of(numbers_pkg.make_value((double)(0)))));
      // Blocks until a key is pressed, so the final picture stays visible until then.
      dotnetgraphlibrary.dotnetgraph.Wait_For_Key();
      // Closing the window is the last step and happens only after the key press above returns.
      dotnetgraphlibrary.dotnetgraph.Close_Graph_Window();
    }
  }
}
