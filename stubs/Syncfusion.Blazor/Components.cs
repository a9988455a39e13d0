// Stand-in for Syncfusion's Dialog and Button: plain HTML with the parameters the pages use.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Syncfusion.Blazor.Popups
{
    public class SfDialog : ComponentBase
    {
        [Parameter] public string Width { get; set; }
        /// <summary>
        /// This stub ignores ShowCloseIcon and IsModal, so it draws no close icon and no modal
        /// overlay, unlike Syncfusion's SfDialog, which renders both when they are set.
        /// </summary>
        [Parameter] public bool ShowCloseIcon { get; set; }
        [Parameter] public bool IsModal { get; set; }
        [Parameter] public bool Visible { get; set; }
        [Parameter] public EventCallback<bool> VisibleChanged { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Visible)
                return;
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "e-dialog");
            builder.AddAttribute(2, "style", $"width:{Width}");
            builder.AddContent(3, ChildContent);
            builder.CloseElement();
        }
    }

    public class DialogTemplates : ComponentBase
    {
        [Parameter] public RenderFragment Header { get; set; }
        [Parameter] public RenderFragment Content { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, Header);
            builder.AddContent(1, Content);
        }
    }
}

namespace Syncfusion.Blazor.Buttons
{
    public class SfButton : ComponentBase
    {
        [Parameter] public string Content { get; set; }
        [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "e-btn");
            builder.AddAttribute(2, "onclick", OnClick);
            builder.AddContent(3, Content);
            builder.CloseElement();
        }
    }
}

namespace Syncfusion.Blazor.Navigations
{
    // Imported by two pages, nothing in it used.
    internal class Marker { }
}
