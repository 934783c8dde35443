// Stands in for the flowchart tool's `numbers` library: a value is a number or a text, and
// numbers_pkg makes values, converts them and compares and adds them.
using System;
using System.Globalization;

namespace numbers {
  public class value {
    internal double number;
    internal string text;

    public value _deep_clone() {
      return new value { number = number, text = text };
    }
  }

  public static class numbers_pkg {
    public static value make_value(double number) {
      return new value { number = number };
    }

    public static value make_string_value(string text) {
      return new value { text = text };
    }

    public static int integer_of(value v) {
      return (int)Math.Round(v.number, MidpointRounding.AwayFromZero);
    }

    public static string string_of(value v) {
      return v.text ?? v.number.ToString(CultureInfo.InvariantCulture);
    }

    public static bool Oge(value left, value right) {
      return left.number >= right.number;
    }

    public static value Oadd(value left, value right) {
      return make_value(left.number + right.number);
    }
  }
}
