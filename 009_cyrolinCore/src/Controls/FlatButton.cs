/*
 * Button subclass whose empty constructor adds nothing to the base button.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public class FlatButton : Button
    {
        public FlatButton()
        {
            
        }

        
    }
}
