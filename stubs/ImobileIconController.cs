// Plain stand-in for the icon ad SDK's controller: no ad is fetched or drawn; each icon made is kept
// by its id with its margins and whether it is shown, for the host to read.
using System.Collections.Generic;

public static class ImobileIconController {

  public class Icon { public int left, top; public bool shown; }
  public static Dictionary<int, Icon> icons = new Dictionary<int, Icon>();

  public static void createAdIcon(int id, int arg2, int left, int top, int arg5, int arg6, int arg7, int arg8, bool arg9) {
    icons[id] = new Icon { left = left, top = top };
  }

  public static void setIconViewEnabled(int id, bool shown) {
    if (icons.ContainsKey(id)) icons[id].shown = shown;
  }
}
