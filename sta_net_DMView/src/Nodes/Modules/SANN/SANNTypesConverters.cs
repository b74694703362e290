/*
 * Two-way converters between SANN enum values and integer indexes. Convert casts the incoming
 * value to int and returns it. ConvertBack casts an index that is in range back to the enum and
 * sends any out-of-range index to a fallback value.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using AlreRen.DataMinerNodes.View.Nodes.Modules.SANN;
using AlreRen.DataMinerNodes.ViewModel.Nodes.SANN;

namespace AlreRen.DataMinerNodes.View.Nodes.Modules.SANN
{
    [ValueConversion(typeof(SANNActivationFunctionType), typeof(int))]
    public class SANNActivationFunctionTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value comes back unchanged as an int; for example, a value of 2 yields index 2.
            int v = (int)value;

            return (v);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int v = (int)value;

            // Only 0 to 6 map to an activation type; any other index, such as -1 for no selection,
            // becomes SANNActivationFunctionType.scNone.
            SANNActivationFunctionType v1 = v > -1 && v < 7 ? (SANNActivationFunctionType)v : SANNActivationFunctionType.scNone;

            return (v1);
        }
    }

    [ValueConversion(typeof(SANNTrainingAlgorithmType), typeof(int))]
    public class SANNTrainingAlgorithmTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int v = (int)value;

            return (v);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int v = (int)value;

            // Indexes 0 to 2 map to a training algorithm. Any other index, such as -1 for no
            // selection, becomes the enum value -1, which need not be a named member.
            SANNTrainingAlgorithmType v1 = v > -1 && v < 3 ? (SANNTrainingAlgorithmType)v : (SANNTrainingAlgorithmType)(-1);

            return (v1);
        }
    }
}
