/*
 * Checks XAML markup by parsing the files as plain XML, since they are found as files in the
 * test's base directory. Each test calls Load for a file's root element and then queries it with
 * LINQ to XML, with no shared state or call order between tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace WpfApplication2.Tests
{
  /// <summary>
  /// WPF does not run on Linux, so these tests read the XAML that the build compiles into the program.
  /// </summary>
  public class XamlTests
  {
    /// <summary>
    /// XAML language namespace, which holds the x:Class, x:Name and x:Key attributes.
    /// </summary>
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
    /// <summary>
    /// Default presentation namespace that WPF element names live in; unprefixed attributes such as
    /// Click have no namespace.
    /// </summary>
    static readonly XNamespace Wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

    static XElement Load(string file)
    {
      // A missing file throws, which fails the calling test.
      return XDocument.Load(Path.Combine(AppContext.BaseDirectory, file)).Root;
    }

    [Fact]
    public void StartupUriOpensWindow1()
    {
      // The StartupUri value is reused directly as a file name for Load.
      string startupUri = (string)Load("App.xaml").Attribute("StartupUri");
      Assert.Equal("WpfApplication2.Window1", (string)Load(startupUri).Attribute(X + "Class"));
    }

    [Fact]
    public void Window1ButtonsCallBtn1ThenBtn2()
    {
      // Single also makes the test fail unless the window holds exactly one StackPanel.
      XElement panel = Load("Window1.xaml").Descendants(Wpf + "StackPanel").Single();
      Assert.Equal("sp01", (string)panel.Attribute(X + "Name"));
      // Elements reads only direct children in document order, so swapping the two buttons fails.
      Assert.Equal(new[] { "btn1_Click", "btn2_Click" },
        panel.Elements(Wpf + "Button").Select(b => (string)b.Attribute("Click")));
    }

    [Fact]
    public void Dictionary1HoldsTheDialogStyleWithOkAndCancelParts()
    {
      // Only top-level styles are searched, and a missing or duplicated key fails Single.
      XElement style = Load("Dictionary1.xaml").Elements(Wpf + "Style")
        .Single(s => (string)s.Attribute(X + "Key") == "baseEntitySelectionWindowStyle");
      XElement template = style.Descendants(Wpf + "ControlTemplate").Single();
      XElement cancel = template.Descendants(Wpf + "Button")
        .Single(b => (string)b.Attribute(X + "Name") == "PART_btnCancel");
      // The raw attribute text is compared, so "true" would not match.
      Assert.Equal("True", (string)cancel.Attribute("IsCancel"));
      Assert.Single(template.Descendants(Wpf + "Button"), b => (string)b.Attribute(X + "Name") == "PART_btnOk");
      // The dialog sets no content of its own, so its template shows only the parts.
      Assert.Empty(template.Descendants(Wpf + "ContentPresenter"));
    }
  }
}
