/*
 * Checks the breadcrumb handling of ControllerBase through small doubles. The controller double
 * exposes the protected OpenControl and stubs the other abstract members. The form double records
 * the control it is handed, and the control doubles set flags when they are reloaded or disposed.
 * The test opens controls in sequence and reads the form's container, the breadcrumb list and
 * those flags after each step, so the order of the calls is the scenario itself.
 */
using System;
using System.Collections.Generic;
using Solritro.Client.Core.Gui;
using Xunit;

namespace Tormelio.Tests
{
    public class ControllerBaseTests
    {
        [Fact]
        public void BreadcrumbsGrowWithChildrenAndShrinkOnParent()
        {
            var form = new MainFormDouble();
            var controller = new ControllerDouble();
            // The assertions read the form double's container to see which control the controller
            // displayed, so the form is registered before any control is opened.
            controller.Register(form, null);
            var list = new ControlDouble();
            var edit = new ControlDouble();
            // Opening with true starts a new trail. Opening the edit control with false then
            // pushes the list into the trail, so the edit control is shown and the trail holds
            // only the list.
            controller.Open(list, true);
            controller.Open(edit, false);
            Assert.Same(edit, form.ControlInContainer);
            Assert.Equal(new IGuiControl[] { list }, controller.BreadcrumbList);

            // Going to the parent is expected to show the list again, take it off the trail and
            // reload its data, which the Reloaded flag records.
            controller.OpenParentControl();
            Assert.Same(list, form.ControlInContainer);
            Assert.Empty(controller.BreadcrumbList);
            Assert.True(list.Reloaded);

            // The list goes back onto the trail. Opening another control with true then empties
            // the trail and is expected to dispose the list that was left in it.
            controller.Open(edit, false);
            controller.Open(new ControlDouble(), true);
            Assert.Empty(controller.BreadcrumbList);
            Assert.True(list.Disposed);
        }

        private class ControllerDouble : ControllerBase
        {
            /// <summary>
            /// Makes the protected OpenControl callable from the test. The other overrides do
            /// nothing or return null because the breadcrumb scenario never reaches them.
            /// </summary>
            public void Open(IGuiControl ctl, bool newBreadcrumb) { OpenControl(ctl, newBreadcrumb); }
            public override void SaveChanges() { }
            public override void EditCurrent() { }
            public override void PreviewCurrent() { }
            public override void DeleteCurrent() { }
            public override void NewRecord() { }
            protected override void RefreshLayout() { }
            public override IGuiControl GetEditControl(int controlId, Dictionary<string, object> editParams, bool newRecord) { return null; }
            public override IGuiControl GetReportControl(int controlId, Dictionary<string, object> filter) { return null; }
            public override IGuiControl GetListControl(int controlId, Dictionary<string, object> filter) { return null; }
            public override IGuiControl GetViewControl(int controlId) { return null; }
            public override IGuiControl GetViewControl(int controlId, object tag) { return null; }
        }

        private class MainFormDouble : IMainForm
        {
            public event EventHandler BeforeLoad;
            public event EventHandler AfterLoad;
            public int ActiveGroup { get { return 0; } }
            public ActionsVisibility Actions { get { return null; } }
            public IGuiControl ControlInContainer { get; private set; }
            /// <summary>
            /// Storing the control here is what lets the assertions see what the controller put in
            /// the container.
            /// </summary>
            public void ReplaceControl(IGuiControl ctl) { ControlInContainer = ctl; }
            public void UpdateLayout(int activeGroup, ActionsVisibility actionsVisibility) { }
            public void UpdateActionsStatus(ActionsStatus info) { }
            public object PrintPreviewController { get { return null; } }
            public object PrintControl { get; set; }
            public void ShowWaitForm() { }
            public void HideWaitForm() { }
        }

        private class ControlDouble : IGuiControl
        {
            /// <summary>
            /// Set by ReloadControlData and Dispose, so the test can see what the controller did to
            /// a control it moved off screen.
            /// </summary>
            public bool Reloaded, Disposed;
            public event EventHandler RecordChanged;
            public event EventHandler RecordSaved;
            public event EventHandler ControlDataLoaded;
            public bool SaveChangesPending { get { return false; } }
            public void InitializeData() { }
            public void ReloadControlData() { Reloaded = true; }
            public void SaveChanges() { }
            public void DeleteCurrent() { }
            public void AddNew() { }
            public bool ApplyChangesBeforeClose() { return true; }
            public void ResetFocus() { }
            public object Session { get { return null; } }
            public object Current { get { return null; } }
            public int CurrentObjectId { get { return 0; } }
            public int ControlId { get { return 0; } }
            public object GuiControl { get { return this; } }
            public bool PopupModeEnabled { get; set; }
            public void Dispose() { Disposed = true; }
        }
    }
}
