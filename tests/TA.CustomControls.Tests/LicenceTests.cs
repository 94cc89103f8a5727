/*
 * Checks that every licensed control refuses construction in this test run: creating one must fail
 * in its type initializer with a LicenseException naming the expected licensed type.
 */
using System;
using System.ComponentModel;
using TELLAVEL.CustomControls;
using Xunit;

namespace TA.CustomControls.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// A failing type initializer surfaces as TypeInitializationException, so the
        /// LicenseException is read from its InnerException; any other exception or inner type
        /// fails the test.
        /// </summary>
        private static void AssertRefused(Action create, Type licensedType)
        {
            var error = Assert.Throws<TypeInitializationException>(() => create());
            Assert.Equal(licensedType, Assert.IsType<LicenseException>(error.InnerException).LicensedType);
        }

        [Fact]
        public void EveryLicensedControlIsRefusedForItsOwnClass()
        {
            AssertRefused(() => new AACheckBox(), typeof(AACheckBox));
            AssertRefused(() => new AACommandButton(), typeof(AACommandButton));
            AssertRefused(() => new AAListView(), typeof(AAListView));
            AssertRefused(() => new AAPanel(), typeof(AAPanel));
            AssertRefused(() => new AAHeaderPanel(), typeof(AAHeaderPanel));
            AssertRefused(() => new AATreeView(), typeof(AATreeView));
            AssertRefused(() => new AACompletePanel(), typeof(AACompletePanel));
            AssertRefused(() => new AATextBox(), typeof(AATextBox));
            AssertRefused(() => new AACombobox(), typeof(AACombobox));
            AssertRefused(() => new AALabel(), typeof(AALabel));
            AssertRefused(() => new AAListBox(), typeof(AAListBox));
            // These two are refused with AACommandButton as the licensed type, not their own
            // class.
            AssertRefused(() => new AABrowseControl(), typeof(AACommandButton));
            AssertRefused(() => new AAFooterPanel(), typeof(AACommandButton));

            // Under Mono a refused control leaves an allocated object behind: finalize it here.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
