namespace Positioning.Components
{
    using Microsoft.AspNetCore.Components;

    public class SvgHolder : ComponentBase
    {
        [Parameter]
        public RenderFragment ChildContent { get; set; }
    }
}
