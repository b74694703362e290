/*
 * Defines two t-test option enums, both numbered from 1, so a default value of 0 matches no named
 * member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using STATISTICA;
using System.Windows.Markup;
using System.Resources;
using System.Windows;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
namespace AlreRen.DataMinerNodes.ViewModel.T_Test
{
    public enum ReferenceValues
    {
        SingleConstant = 1,
        MultipleConstants
    }

    /// <summary>
    /// Sets the XML namespace XmlSerializer uses for this enum's root element.
    /// </summary>
    [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.T_Test")]
    public enum DisplayFormat
    {
        Display_MatrixofTTests = 1,
        Display_DetailedResults
    }
}
