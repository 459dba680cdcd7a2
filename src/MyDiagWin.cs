/*
 * Shows a fixed-size, white, non-resizable window titled "Select from List". When asked to, it
 * first loads Dictionary1.xaml from its own assembly and applies the style stored under
 * "baseEntitySelectionWindowStyle". When the template is applied, it finds the OK and Cancel parts
 * by name. It climbs from the OK button to its topmost parent element and may attach that element
 * to the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace WpfApplication2
{
public class MyDiagWin : Window
{
  public MyDiagWin() : this(true)
  {
  }
  bool UseStyle = true;
  public MyDiagWin(bool useStyle)
  {
    UseStyle = useStyle;
    if (useStyle)
    {
      ResDict = new ResourceDictionary();
      ResDict.Source = BuildUri("Dictionary1.xaml");
      // If the key is absent, the window keeps its default style and only the settings below
      // apply.
      if (ResDict != null && ResDict.Contains("baseEntitySelectionWindowStyle"))
      {
        this.Style = ResDict["baseEntitySelectionWindowStyle"] as Style;
      }
    }
    this.Background = System.Windows.Media.Brushes.White;
    this.ResizeMode = System.Windows.ResizeMode.NoResize;
    this.Title = "Select from List";

    this.Loaded += new RoutedEventHandler(MyDiagWin_Loaded);
  }
  private ResourceDictionary ResDict;

  void MyDiagWin_Loaded(object sender, RoutedEventArgs e)
  {
  }

  public Button btnOk { get; set; }

  public Button btnOk2 { get; set; }
  public Button btnCancel = null;

  private Uri BuildUri(string path)
  {
    try
    {
      string assName = this.GetType().Assembly.GetName().Name;
      // For an assembly named WpfApplication2, this yields
      // "/WpfApplication2;component/Dictionary1.xaml".
      string uriString = "/" + assName + ";component/" + path;
      return new Uri(uriString, System.UriKind.Relative);
    }
    catch (Exception exc)
    {
      throw exc;
    }
  }
  public override void OnApplyTemplate()
  {
    btnOk = this.Template.FindName("PART_btnOk", this) as Button;
    if (btnOk != null)
    {
      FrameworkElement lastParent = null;
      FrameworkElement uiCurrent = btnOk.Parent as FrameworkElement;
      // Follows the logical Parent chain until it ends. lastParent is then the topmost ancestor,
      // or stays null if the button has no parent.
      while (uiCurrent != null)
      {
        lastParent = uiCurrent;
        uiCurrent = uiCurrent.Parent as FrameworkElement;
      }
      if (lastParent != null)
      {
        // Only attach a non-Window root with no visual parent yet (the template's root already has this
        // dialog as one); AddChild makes it this dialog's content.
        if (!(lastParent is Window) && System.Windows.Media.VisualTreeHelper.GetParent(lastParent) == null) // when != window then 
        {
          this.AddChild(lastParent);
        }
      }
    }

    // If the template has no part with this name, btnCancel is null.
    btnCancel = this.Template.FindName("PART_btnCancel", this) as Button;


  }
}
}
