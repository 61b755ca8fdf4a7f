
namespace lantavik
{
    /// <summary>
    /// The dashboard tile under the variant's gradient.
    /// </summary>
    public class DashboardVariantItemTemplate : DashboardItemTemplate
    {
        public DashboardVariantItemTemplate()
        {
            gradient.SetDynamicResource(UXDivers.Grial.Effects.BackgroundGradientProperty, "DashboardVariantItemTemplateGradient");
        }
    }
}
