/*
 * Defines one enum numbered from 1: IntegerCodes is 1, SelectedCodes is 2, and 0 names no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using STATISTICA;
using System.Windows.Markup;
using System.Resources;
using System.Windows;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
namespace AlreRen.DataMinerNodes.ViewModel.TablesAndBanners
{
    public enum CodesType
    {
        IntegerCodes = 1,
        SelectedCodes
    }
}
