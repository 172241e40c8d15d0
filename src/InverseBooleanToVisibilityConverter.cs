namespace ImprovedSetup
{
  using System;
  using System.Windows;
  using System.Windows.Data;

  namespace InverseBooleanToVisibilityConverter
  {
    /// <summary>
    /// Inverts a boolean to visibility converter.
    /// </summary>
    public class InverseBooleanToVisibilityConverter : IValueConverter
    {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the InverseBooleanToVisibilityConverter class.
      /// </summary>
      public InverseBooleanToVisibilityConverter()
      {
      }
      #endregion
      #region IValueConverter Members
      /// <summary>
      /// Modify the source data before passing it to the target for display in the UI.
      /// </summary>
      /// <param name="value">The source data being passed to the target.</param>
      /// <param name="targetType">The System.Type of data expected by the target dependency property</param>
      /// <param name="parameter">An optional parameter to be used in the converter.</param>
      /// <param name="culture"></param>
      /// <returns>The value to be passed to the target dependency property.</returns>
      public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
        // Anything that is not a bool, including null, counts as false, so the element is shown.
        bool val = false;
        if (value is bool)
          val = (bool)value;
        else if (value is bool?)
        {
          bool? tmp = (bool?)value;
          val = tmp.HasValue ? tmp.Value : false;
        }

        // The mapping is inverted: true collapses the element and false shows it. Collapsed rather
        // than Hidden means the element also gives up its layout space.
        return (val) ? Visibility.Collapsed : Visibility.Visible;
      }

      /// <summary>
      /// Modify the target data before passing it to the source object.  This method is called only in TwoWay bindings.
      /// </summary>
      /// <param name="value">The target data being passed to the source.</param>
      /// <param name="targetType">The System.Type of data expected by the source object.</param>
      /// <param name="parameter">An optional parameter to be used in the converter.</param>
      /// <param name="culture"></param>
      /// <returns>The value to be passed to the source object.</returns>
      public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
        // Only Collapsed maps back to true. Visible, Hidden and values that are not Visibility all
        // give false, so Hidden does not round-trip to true.
        if (value is Visibility)
          return (Visibility)value == Visibility.Collapsed;
        return false;
      }
      #endregion
    }
  }
}
