/*
 * Tests Form1, the text converter, by calling its button and timer handlers through Reflect. Each
 * test runs in a fresh work folder, where input, output and settings files are named relative to
 * the current directory. Settings are kept in TextReader.ini as six lines and the read position in
 * TextReaderPos.ini, so a new folder must come before any Form1 is built. AIS mode decodes AIVDM
 * sentences to one text line per message, PABX mode turns call-log XML into space-separated
 * fields, and batch mode converts every file named in a list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TextReader1;
using Xunit;

public class TextReader1Tests
{
  /// <summary>
  /// Ais2a and Ais2b are fragments 1 and 2 of one message with sequence id 3; Ais5 gives only a
  /// bare !AIVDM, line.
  /// </summary>
  const string Ais1 = "!AIVDM,1,1,,A,13`l7@0uQs0DVG0MqLt9:GDt0000,0*1D";
  const string Ais2a = "!AIVDM,2,1,3,A,25Mwqgi0?wJgRk1e7P@>,0*75";
  const string Ais2b = "!AIVDM,2,2,3,A,3jlt0000,0*54";
  const string Ais5 = "!AIVDM,1,1,,A,50000000000,2*11";
  const string Ais3 = "!AIVDM,1,1,,A,339>K;m500<tSF0l4Q@00?vt0000,0*10";
  /// <summary>
  /// Pabx has no closing CallLog tag, so more calls can be appended and read later.
  /// </summary>
  const string Pabx = "<?xml version=\"1.0\"?>\n<CallLog>\n<Call><Date>2026-12-14</Date><Ext>201</Ext><Number>5551234</Number><Duration>65</Duration></Call>\n";

  /// <summary>
  /// Builds a form with the given input path, out.txt as output, and the mode chosen by its combo
  /// text.
  /// </summary>
  static Form1 NewForm(string mode, string input)
  {
    Form1 form = new Form1();
    Reflect.Get<TextBox>(form, "txtInFile").Text = input;
    Reflect.Get<TextBox>(form, "txtOutFile").Text = "out.txt";
    Reflect.Get<ComboBox>(form, "SelectMode").Text = mode;
    return form;
  }

  static string[] Output()
  {
    return File.ReadAllLines("out.txt");
  }

  [Fact]
  public void StartsEmptyWithoutSettingsThenReadsWhatSaveWrote()
  {
    // With no TextReader.ini in the fresh folder the form starts with empty fields and the timer
    // off.
    Reflect.NewWorkFolder();
    Form1 form = new Form1();
    Assert.Equal("", Reflect.Get<TextBox>(form, "txtInFile").Text);
    Assert.False(Reflect.Get<Timer>(form, "timer1").Enabled);

    form = NewForm("AIS", "in.txt");
    Reflect.Get<CheckBox>(form, "chkAutoStart").Checked = true;
    Reflect.Get<TextBox>(form, "txtTimerInterval").Text = "5";
    Reflect.Click(form, "cmdSave_Click");
    // Lines are input, output, auto-start, run-once, interval and mode. A box value of 5 is stored
    // and held as 300, sixty times as much.
    Assert.Equal(new[] { "in.txt", "out.txt", "Yes", "No", "300", "AIS" }, File.ReadAllLines("TextReader.ini"));
    // The first line of the position file becomes FilePosition on load.
    File.WriteAllText("TextReaderPos.ini", "42\n");

    Form1 again = new Form1();
    Assert.Equal("in.txt", Reflect.Get<TextBox>(again, "txtInFile").Text);
    Assert.Equal("out.txt", Reflect.Get<TextBox>(again, "txtOutFile").Text);
    Assert.True(Reflect.Get<CheckBox>(again, "chkAutoStart").Checked);
    Assert.False(Reflect.Get<CheckBox>(again, "chkOnce").Checked);
    Assert.Equal("5", Reflect.Get<TextBox>(again, "txtTimerInterval").Text);
    Assert.Equal(300, Reflect.Get<int>(again, "TimerInterval"));
    Assert.Equal("AIS", Reflect.Get<ComboBox>(again, "SelectMode").Text);
    Assert.Equal(42, Reflect.Get<int>(again, "FilePosition"));
    // Auto-start enables the timer at load.
    Assert.True(Reflect.Get<Timer>(again, "timer1").Enabled);
    again.Dispose();
  }

  [Fact]
  public void ConvertAisDecodesSingleAndTwoFragmentPositionReports()
  {
    Reflect.NewWorkFolder();
    File.WriteAllLines("in.txt", new[] { Ais1, Ais2a, Ais2b, Ais5 });
    Form1 form = NewForm("AIS", "in.txt");
    Reflect.Click(form, "cmdConvert_Click");
    string[] lines = Output();
    // Four input lines give three output lines, because the two fragments make a single message.
    Assert.Equal(3, lines.Length);
    Assert.StartsWith("!AIVDM,244123456 under way", lines[0]);
    Assert.Contains("SOG=  12.3", lines[0]);
    Assert.Contains("COG=234.5", lines[0]);
    Assert.StartsWith("!AIVDM,366999999 at anchor", lines[1]);
    Assert.Contains(" 73o30' 0'' W ", lines[1]);
    Assert.Contains(" 33o 0' 0'' S ", lines[1]);
    Assert.Equal("!AIVDM,", lines[2]);
    // The counters show the lines read and the lines written.
    Assert.Equal("4", Reflect.Get<TextBox>(form, "txtInLines").Text);
    Assert.Equal("3", Reflect.Get<TextBox>(form, "txtOutLines").Text);

    // A message whose second fragment is missing does not hold back the next one.
    File.WriteAllLines("in.txt", new[] { Ais2a, Ais1 });
    Reflect.Click(form, "cmdConvert_Click");
    Assert.StartsWith("!AIVDM,244123456", Output().Last());
  }

  [Fact]
  public void ConvertPabxGoesOnFromTheSavedPosition()
  {
    Reflect.NewWorkFolder();
    File.WriteAllText("calls.xml", Pabx);
    Form1 form = NewForm("PABX xml", "calls.xml");
    Reflect.Click(form, "cmdConvert_Click");
    Assert.Equal(new[] { "2026-12-14 201 5551234 65" }, Output());
    // The saved position is the input's length, just past the last character read.
    Assert.Equal(Pabx.Length.ToString(), File.ReadAllLines("TextReaderPos.ini")[0]);

    File.AppendAllText("calls.xml", "<Call><Date>2026-12-15</Date><Ext>202</Ext><Number>42</Number><Duration>7</Duration></Call>\n</CallLog>\n");
    Form1 next = NewForm("PABX xml", "calls.xml");
    // The new form loads that position, reads only the two appended lines, and appends one call to
    // out.txt, which keeps the first.
    Reflect.Click(next, "cmdConvert_Click");
    Assert.Equal(new[] { "2026-12-14 201 5551234 65", "2026-12-15 202 42 7" }, Output());
    Assert.Equal("2", Reflect.Get<TextBox>(next, "txtInLines").Text);
    Assert.Equal("1", Reflect.Get<TextBox>(next, "txtOutLines").Text);
  }

  [Fact]
  public void RestartSetsThePositionToZero()
  {
    Reflect.NewWorkFolder();
    File.WriteAllText("TextReaderPos.ini", "120\n");
    Form1 form = new Form1();
    // Restart zeroes FilePosition and writes 0 to the position file.
    Reflect.Click(form, "cmdRestart_Click");
    Assert.Equal(0, Reflect.Get<int>(form, "FilePosition"));
    Assert.Equal("0", File.ReadAllLines("TextReaderPos.ini")[0]);
  }

  [Fact]
  public void BatchConvertsEachListedFile()
  {
    string dir = Reflect.NewWorkFolder();
    File.WriteAllLines("a.txt", new[] { Ais1 });
    File.WriteAllLines("b.txt", new[] { Ais3 });
    File.WriteAllLines("list.txt", new[] { "a.txt", "b.txt" });
    // The list is given by its full path with a backslash, while its bare names are found in the
    // work folder.
    Form1 form = NewForm("AIS", dir + "\\list.txt");
    Reflect.Click(form, "cmdBatch_Click");
    string[] lines = Output();
    Assert.Equal(2, lines.Length);
    Assert.StartsWith("!AIVDM,244123456", lines[0]);
    Assert.StartsWith("!AIVDM,211000111", lines[1]);

    // PABX: the list by its full path, its bare names in its own folder; each listed file is
    // converted from its start, and a second press reads the list again.
    string lists = Directory.CreateDirectory(Path.Combine(dir, "lists")).FullName;
    File.WriteAllText(Path.Combine(lists, "p1.xml"), Pabx);
    File.WriteAllText(Path.Combine(lists, "p2.xml"), Pabx.Replace("201", "202"));
    File.WriteAllLines(Path.Combine(lists, "list.txt"), new[] { "p1.xml", "p2.xml" });
    // out.txt is deleted so only this batch's lines are counted.
    File.Delete("out.txt");
    form = NewForm("PABX xml", Path.Combine(lists, "list.txt"));
    Reflect.Click(form, "cmdBatch_Click");
    Reflect.Click(form, "cmdBatch_Click");
    string[] calls = { "2026-12-14 201 5551234 65", "2026-12-14 202 5551234 65" };
    // Each press appends both calls, so the pair appears twice.
    Assert.Equal(calls.Concat(calls), Output());
  }

  [Fact]
  public void TimerConvertsWithAutoStartUnlessRunOnce()
  {
    Reflect.NewWorkFolder();
    File.WriteAllText("calls.xml", Pabx);
    // With auto-start and run-once both Yes, a timer tick converts nothing.
    File.WriteAllLines("TextReader.ini", new[] { "calls.xml", "out.txt", "Yes", "Yes", "60", "PABX xml" });
    Form1 once = new Form1();
    Reflect.Click(once, "timer1_Tick");
    Assert.False(File.Exists("out.txt"));

    File.WriteAllLines("TextReader.ini", new[] { "calls.xml", "out.txt", "Yes", "No", "60", "PABX xml" });
    Form1 form = new Form1();
    Assert.True(Reflect.Get<Timer>(form, "timer1").Enabled);
    // With run-once off, a tick converts and sets DownTimer to the 60 from the settings; the next
    // tick shows 59.
    Reflect.Click(form, "timer1_Tick");
    Assert.Single(Output());
    Assert.Equal(60, Reflect.Get<int>(form, "DownTimer"));
    Reflect.Click(form, "timer1_Tick");
    Assert.Equal("59", Reflect.Get<TextBox>(form, "txtRunningTimer").Text);
    form.Dispose();
  }

  [Fact]
  public void DecodingReadsSignedFieldsAndNotAvailableValues()
  {
    Form1 form = new Form1();
    // Convert2Text takes the payload and fill-bit fields of a sentence and returns the decoded
    // text.
    string turning = (string)Reflect.Call(form, "Convert2Text", "13`l7@0uQs0DVG0MqLt9:GDt0000,0");
    // Signed fields come out negative, as in this turn rate.
    Assert.Contains("ROT=-4.464", turning);
    Assert.Contains(" 4o30' 0'' E ", turning);
    Assert.Contains(" 52o15' 0'' N ", turning);
    Assert.Contains("Heading=234o", turning);
    // Fractions of a minute print as seconds of arc.
    string fraction = (string)Reflect.Call(form, "Convert2Text", "13aaVl001a1dhLhMqVe3Q2l00000,0");
    Assert.Contains(" 23o45'30'' E ", fraction);
    Assert.Contains(" 52o15'15'' N ", fraction);
    string inexact = (string)Reflect.Call(form, "Convert2Text", "13aaVl001a1dhLhEfP<3Q2l00000,0");
    Assert.Contains(" 37o58'12'' N ", inexact);
    // Speed and heading print N.A. when they hold their not-available values.
    string unknown = (string)Reflect.Call(form, "Convert2Text", "339>K;m500<tSF0l4Q@00?vt0000,0");
    Assert.StartsWith("211000111 Moored", unknown);
    Assert.Contains("ROT=17.856", unknown);
    Assert.Contains("SOG=     0   N.A.           N.A.        ", unknown);
    Assert.EndsWith("Heading=N.A.", unknown);
    // This payload gives an empty string, matching the bare !AIVDM, line from Ais5.
    Assert.Equal("", Reflect.Call(form, "Convert2Text", "50000000000,2"));
  }
}
