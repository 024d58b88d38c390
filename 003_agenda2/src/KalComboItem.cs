/*
 * Holds a display text paired with a TimeSpan, both set in the constructor and replaceable through
 * properties.
 */
using System;
using System.Windows.Forms;
using MainTools;
using Janus.Windows.GridEX;

namespace agenda2
{
public class KalComboItem
{
  private TimeSpan time;
  private string text;
  
public KalComboItem(string text, TimeSpan time)
{
  this.text = text;
  this.time = time;
}

public TimeSpan Time
{
  get { return time; }
  set { time = value; }
}

public string Text
{
  get { return text; }
  set { text = value; }
}
}
}
