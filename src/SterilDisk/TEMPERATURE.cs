//==============================================================================
// Class used to handle a temperature
//==============================================================================

using System;

namespace SterilDisk
{

  /// <summary>
  /// Pairs a timestamp w with a reading c held in Celsius, and converts the reading on request.
  /// </summary>
  public class TEMPERATURE
  {
    public DateTime w;
    public double c;

    public TEMPERATURE(DateTime w, double c)
    {
      this.w = w;
      this.c = c;
    }

    public TEMPERATURE(double c)
    {
      // Stamps the reading with the current local time.
      w = DateTime.Now;
      this.c = c;
    }

    public static double ToDouble(double c, TEMPMODE m)
    {
      // Any mode other than CELSIUS gives Fahrenheit; for example, 100 gives 9/5 * 100 + 32 = 212.
      if(m == TEMPMODE.CELSIUS) return c;
      else return (9.0 / 5.0) * c + 32;
    }

    public string ToString(TEMPMODE m)
    {
      // Celsius is shown with two decimals and Fahrenheit with one, using the current culture's
      // decimal separator.
      if(m == TEMPMODE.CELSIUS) return c.ToString("##0.00 °C");
      else return ((9.0 / 5.0) * c + 32).ToString("##0.0 °F");
    }

    public static string ToString(double t, TEMPMODE m)
    {
      if(m == TEMPMODE.CELSIUS) return t.ToString("##0.00 °C");
      else return ((9.0 / 5.0) * t + 32).ToString("##0.0 °F");
    }

    public static string ToSortString(double t, TEMPMODE m)
    {
      // Same rounding as ToString, but without the unit suffix.
      if(m == TEMPMODE.CELSIUS) return t.ToString("##0.00");
      else return ((9.0 / 5.0) * t + 32).ToString("##0.0");
    }

    public double ToDouble(TEMPMODE m)
    {
      if(m == TEMPMODE.CELSIUS) return c;
      else return ((9.0 / 5.0) * c + 32);
    }

  }
}
