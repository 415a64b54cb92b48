/*
 * Extends the Forms Button with a bindable integer MenuId, which defaults to 0, so bindings and
 * styles can tag each menu button.
 */
using Xamarin.Forms;

namespace privaro.CustomViews
{
    public class MenuButton : Button
    {
        public int MenuId
        {
            get { return (int)GetValue(MenuIdProperty); }
            set { SetValue(MenuIdProperty, value); }
        }

        public static readonly BindableProperty MenuIdProperty = BindableProperty.Create(propertyName: "MenuId", returnType: typeof(int), declaringType: typeof(MenuButton), defaultValue: 0);
    }
}
