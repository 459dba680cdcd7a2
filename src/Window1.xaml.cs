/*
 * Test window whose buttons open MyDiagWin modally: the first button opens it styled, the second
 * unstyled, and each dialog is named "D".
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication2
{
  /// <summary>
  /// Interaction logic for Window1.xaml
  /// </summary>

  public partial class Window1 : Window
  {
    public Window1()
    {
      InitializeComponent();
      // The base type of Window1 is Window, so the title reads "System.Windows.Window".
      Title = this.GetType().BaseType.FullName;
      this.Loaded += new RoutedEventHandler(Window1_Loaded);
    }
    void Window1_Loaded(object sender, RoutedEventArgs e)
    {
    }
    protected override System.Collections.IEnumerator LogicalChildren
    {
      get
      {
        return base.LogicalChildren;
      }
    }

    private void btn1_Click(object sender, RoutedEventArgs e)
    {
      btn1.Content = btn1.GetType().FullName;
      // Each click adds another button to sp01, and BtnProp refers only to the newest one.
      BtnProp = new Button();
      BtnProp.Content = "Prop " + BtnProp.GetType().FullName;
      sp01.Children.Add(BtnProp);

      // The dialog opens only when this window is not named "D".
      if (this.Name != "D")
      {
        MyDiagWin f = new MyDiagWin();
        f.Name = "D";
        f.ShowDialog();
      }
    }
    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      // The extra button is added only to a window named "D".
      if (this.Name == "D")
      {
        Button b = new Button();
        b.Content = "OnApplyTemplate " + b.GetType().FullName;
        sp01.Children.Add(b);
      }
    }
    private Button BtnProp { get; set; }
    private void btn2_Click(object sender, RoutedEventArgs e)
    {
      MyDiagWin f = new MyDiagWin(false);
      f.Name = "D";
      f.ShowDialog();

    }
  }
}
