using System;
using System.ComponentModel;
using TELLAVEL.CustomControls;
using Xunit;

namespace TA.CustomControls.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void EveryLicensedControlIsRefusedForItsOwnClass()
        {
            var controls = new Tuple<Func<object>, Type>[]
            {
                Tuple.Create<Func<object>, Type>(() => new AACheckBox(), typeof(AACheckBox)),
                Tuple.Create<Func<object>, Type>(() => new AACommandButton(), typeof(AACommandButton)),
                Tuple.Create<Func<object>, Type>(() => new AAListView(), typeof(AAListView)),
                Tuple.Create<Func<object>, Type>(() => new AAPanel(), typeof(AAPanel)),
                Tuple.Create<Func<object>, Type>(() => new AAHeaderPanel(), typeof(AAHeaderPanel)),
                Tuple.Create<Func<object>, Type>(() => new AATreeView(), typeof(AATreeView)),
                Tuple.Create<Func<object>, Type>(() => new AACompletePanel(), typeof(AACompletePanel)),
                Tuple.Create<Func<object>, Type>(() => new AATextBox(), typeof(AATextBox)),
                Tuple.Create<Func<object>, Type>(() => new AACombobox(), typeof(AACombobox)),
                Tuple.Create<Func<object>, Type>(() => new AALabel(), typeof(AALabel)),
                Tuple.Create<Func<object>, Type>(() => new AAListBox(), typeof(AAListBox)),
                Tuple.Create<Func<object>, Type>(() => new AABrowseControl(), typeof(AACommandButton)),
                Tuple.Create<Func<object>, Type>(() => new AAFooterPanel(), typeof(AACommandButton)),
            };
            foreach (var control in controls)
            {
                var error = Assert.Throws<TypeInitializationException>(() => control.Item1());
                Assert.Equal(control.Item2, Assert.IsType<LicenseException>(error.InnerException).LicensedType);
            }
            // Under Mono a refused control leaves an allocated object behind: finalize it here.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
