/*
 * Holds one ID/NAME row of the popup's grid; popData stores items of this type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace PopFormDemo.CusControl
{
    public class PopFormClass
    {
        public string ID { get; set; }
        public string NAME { get; set; }        
    }
}
