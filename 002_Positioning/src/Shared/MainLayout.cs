namespace Positioning.Shared
{
    using global::Microsoft.AspNetCore.Components;

    public class MainLayout : global::Microsoft.AspNetCore.Components.LayoutComponentBase
    {
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.AddContent(0, Body);
        }
    }
}
