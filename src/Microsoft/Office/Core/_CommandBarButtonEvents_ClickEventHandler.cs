/*
 * Declares the COM event delegate raised when a command bar button is clicked. The handler
 * receives the clicked button and a by-ref flag whose value it may change for the caller.
 */
#pragma warning disable 1591

namespace Microsoft.Office.Core
{
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler")]
    public delegate void _CommandBarButtonEvents_ClickEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Microsoft.Office.Core.CommandBarButton Ctrl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool CancelDefault);
}
#pragma warning restore 1591
