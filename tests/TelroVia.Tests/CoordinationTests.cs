using System.Collections.Generic;
using System.Linq;
using TelroVia.Source.Controller;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// Protection coordination, selective breaking and cascade breaking set and cleared
    /// through ClsDiagramController as the designer's ribbon buttons call it (FrmDiagramDesigner.coordination.cs),
    /// on the sample diagram after the Icu model selection (main TB630/WM 400 A, 50 kA; general load
    /// and feeder TB250 125 A, 36 kA; motor TB63 25 A, 15 kA; 400 V).
    /// </summary>
    public class CoordinationTests
    {
        #region helpers

        private static ClsSampleDiagram Selected(string prefix)
        {
            ClsSampleDiagram s = ClsSampleDiagram.Create(prefix);
            Assert.True(s.Controller.CalculateWithIcu());
            return s;
        }

        private static ClsBreakerInfo Breaker(ClsSampleDiagram s, string module)
        {
            return (ClsBreakerInfo)s.Device(module, E_DEVICE_TYPES.E_BREAKER);
        }

        /// <summary>Device keys of the modules' breakers, as the designer collects the selected breakers.</summary>
        private static List<string> Keys(ClsSampleDiagram s, params string[] modules)
        {
            return modules.Select(m => Breaker(s, m).DeviceKey).ToList();
        }

        #endregion

        #region jobs

        [Fact]
        public void SelectiveBreakingMarksMainAndBranchAndAMechanicalMainIsAlerted()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            ClsSampleDiagram s = Selected("Selective");

            ClsResult result = s.Controller.SetSelectiveBreaking(Keys(s, s.Supply, s.GeneralLoad));

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            ClsBreakerInfo main = Breaker(s, s.Supply);
            ClsBreakerInfo branch = Breaker(s, s.GeneralLoad);
            // both are marked (FrmDiagramDesigner draws IsSelectiveBreaking)
            Assert.True(main.IsSelectiveBreaking);
            Assert.True(branch.IsSelectiveBreaking);
            Assert.Equal(new[] { branch.DeviceKey }, main.SelectiveBranchBreakerDeviceKeys);
            Assert.Equal(main.DeviceKey, branch.SelectiveMainBreakerDeviceKey);
            // B_SELECTIVE_TBL 400 V TB630 (50 kA) > TB250 (36 kA): 15 kA (INSTMCR initial 0: not the MCR 25 kA)
            Assert.Equal("15", branch.SelectiveBreakingCapacity);
            Assert.False(Breaker(s, s.Motor).IsSelectiveBreaking);

            // feeder TB250 over the sub load: a mechanical main breaker cannot be selective
            result = s.Controller.SetSelectiveBreaking(Keys(s, s.CableFeeder, s.SubLoad));
            Assert.NotEqual(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            Assert.Contains(data.GetStrings("ID1902054"), s.AlertMessages());
            Assert.False(Breaker(s, s.SubLoad).IsSelectiveBreaking);
        }

        [Fact]
        public void ClearSelectiveBreakingRemovesTheMarks()
        {
            ClsSampleDiagram s = Selected("SelClear");
            s.Controller.SetSelectiveBreaking(Keys(s, s.Supply, s.GeneralLoad));

            ClsResult result = s.Controller.ClearSelectiveBreaking(Keys(s, s.Supply, s.GeneralLoad));

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            Assert.False(Breaker(s, s.Supply).IsSelectiveBreaking);
            Assert.False(Breaker(s, s.GeneralLoad).IsSelectiveBreaking);
            Assert.Equal(string.Empty, Breaker(s, s.GeneralLoad).SelectiveBreakingCapacity);
        }

        [Fact]
        public void CascadeBreakingReselectsTheBranchAndClearsAgain()
        {
            ClsSampleDiagram s = Selected("Cascade");

            ClsResult result = s.Controller.SetCascadeBreaking(Keys(s, s.Supply, s.CableFeeder));

            // B_CASCADE_TBL 400 V TB630 (50 kA) over a branch up to 50 kA: cascade model TB125;
            // B_SELECTION_TBL: TB125 125 A (>= 125 A load), own Icu 36 kA, cascade capacity 50 kA
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            ClsBreakerInfo branch = Breaker(s, s.CableFeeder);
            Assert.Equal("TB125", branch.ModelName);
            Assert.Equal("125", branch.RatedCurrent);
            Assert.Equal("36", branch.BreakingCapacity);
            Assert.Equal("50", branch.CascadeBreakingCapacity);
            Assert.True(branch.IsCascadeBreaking);
            Assert.True(Breaker(s, s.Supply).IsCascadeBreaking);

            result = s.Controller.ClearCascadeBreaking(Keys(s, s.Supply, s.CableFeeder));

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            Assert.False(Breaker(s, s.CableFeeder).IsCascadeBreaking);
            Assert.False(Breaker(s, s.Supply).IsCascadeBreaking);

            // another model chosen for the unlocked branch drops the link on both breakers
            s.Controller.SetCascadeBreaking(Keys(s, s.Supply, s.CableFeeder));
            s.Controller.ChangePartsParameterLock(branch.DeviceKey, "MODELNAME", "1", false);
            s.SetParameter(s.CableFeeder, E_DEVICE_TYPES.E_BREAKER, "MODELNAME", "TB250");
            Assert.Equal("TB250", Breaker(s, s.CableFeeder).ModelName);
            Assert.False(Breaker(s, s.CableFeeder).IsCascadeBreaking);
            Assert.Equal(string.Empty, Breaker(s, s.CableFeeder).CascadeBreakingCapacity);
            Assert.False(Breaker(s, s.Supply).IsCascadeBreaking);
        }

        [Fact]
        public void SettingsFollowMovedOrDeletedModulesAndAreKeptAfterReopen()
        {
            ClsSampleDiagram s = Selected("SelKeep");
            s.Controller.SetSelectiveBreaking(Keys(s, s.Supply, s.GeneralLoad, s.CableFeeder));
            s.Controller.SetCascadeBreaking(Keys(s, s.Supply, s.Motor));
            string generalLoadBreaker = Breaker(s, s.GeneralLoad).DeviceKey;
            string feederBreaker = Breaker(s, s.CableFeeder).DeviceKey;
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, s.Save().Result);

            ClsSampleDiagram r = s.Reopen();
            Assert.Equal(new[] { generalLoadBreaker, feederBreaker }, Breaker(r, r.Supply).SelectiveBranchBreakerDeviceKeys);
            Assert.Equal("15", Breaker(r, r.CableFeeder).SelectiveBreakingCapacity);
            Assert.Equal(Breaker(r, r.Supply).DeviceKey, Breaker(r, r.Motor).CascadeMainBreakerDeviceKey);

            // moved away: the general load is cut from the busbar and both modules' connections are
            // written back anew (the designer's DisconnectModuleAtNonMember / UpdateModuleInfo)
            r.MoveAway(r.GeneralLoad);
            r.Controller.UpdateCombinationBreaking();
            // deleted: the motor (the designer's Delete: the module's connections cut, RemoveModuleInfo, then the update)
            r.Delete(r.Motor);

            Assert.False(Breaker(r, r.GeneralLoad).IsSelectiveBreaking);
            Assert.Equal(new[] { feederBreaker }, Breaker(r, r.Supply).SelectiveBranchBreakerDeviceKeys);
            Assert.True(Breaker(r, r.CableFeeder).IsSelectiveBreaking);
            Assert.False(Breaker(r, r.Supply).IsCascadeBreaking);
        }

        #endregion

        #region rules

        [Fact]
        public void WithoutModelSelectionOrBreakersTheProgramAnswersWithItsMessages()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            ClsSampleDiagram s = ClsSampleDiagram.Create("SelNone");
            // the ribbon buttons first ask the ribbon (ID0102011) and count the selected breakers (ID0102012)
            Assert.False(s.Ribbon.IsModelSelected());
            Assert.True(s.Controller.CalculateWithIcu());
            Assert.True(s.Ribbon.IsModelSelected());

            // the controller itself: no main breaker among the keys
            Assert.NotEqual(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, s.Controller.SetSelectiveBreaking(new List<string>()).Result);
            Assert.NotEqual(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, s.Controller.SetCascadeBreaking(Keys(s, s.Supply)).Result);
            Assert.Equal(2, s.AlertMessages().Count(m => m == data.GetStrings("ID1902053")));
        }

        [Fact]
        public void SelectivePairWithoutTableRowTakesTheMainBreakersInstantaneousPickup()
        {
            ClsSampleDiagram s = Selected("SelNoRow");

            // TB630 > TB63 is not in B_SELECTIVE_TBL: the capacity is the main breaker's
            // instantaneous pickup, In 400 A x Ii 12 x min. accuracy 0.8 (B_CURVE_TBL TB630/WM) = 3.84 kA
            ClsResult result = s.Controller.SetSelectiveBreaking(Keys(s, s.Supply, s.Motor));

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            Assert.Equal("3.84", Breaker(s, s.Motor).SelectiveBreakingCapacity);
        }

        [Fact]
        public void CascadeOnAMotorBranchUsesTheMotorTableAndAPairWithoutRowIsAlerted()
        {
            ClsDataController data = ClsTestEnvironment.Start();
            ClsSampleDiagram s = Selected("CasMotor");

            // motor 7.5 kW DOL 400 V 15.5 A: B_BRANCHSELECTION_TBL rows of the cascade model TB125
            ClsResult result = s.Controller.SetCascadeBreaking(Keys(s, s.Supply, s.Motor));
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            ClsBreakerInfo motorBreaker = Breaker(s, s.Motor);
            Assert.Equal("TB125", motorBreaker.ModelName);
            Assert.Equal("50", motorBreaker.CascadeBreakingCapacity);

            // feeder TB250 36 kA over the sub load: B_CASCADE_TBL lists TB250 only up to 25 kA branches
            result = s.Controller.SetCascadeBreaking(Keys(s, s.CableFeeder, s.SubLoad));
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_NOTFOUND_DATA_IN_DATABASE, result.Result);
            ClsBreakerInfo subLoad = Breaker(s, s.SubLoad);
            Assert.Contains(string.Format(data.GetStrings("ID1902057"), Breaker(s, s.CableFeeder).DispName, subLoad.DispName), s.AlertMessages());
            Assert.False(subLoad.IsCascadeBreaking);
            Assert.Equal("TB250", subLoad.ModelName);
        }

        [Fact]
        public void ClearOnABreakerWithoutSettingsChangesNothing()
        {
            ClsSampleDiagram s = Selected("ClearNone");
            s.Controller.SetSelectiveBreaking(Keys(s, s.Supply, s.GeneralLoad));
            s.Controller.SetCascadeBreaking(Keys(s, s.Supply, s.CableFeeder));

            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, s.Controller.ClearSelectiveBreaking(Keys(s, s.SubLoad)).Result);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, s.Controller.ClearCascadeBreaking(Keys(s, s.SubLoad)).Result);

            Assert.True(Breaker(s, s.GeneralLoad).IsSelectiveBreaking);
            Assert.True(Breaker(s, s.CableFeeder).IsCascadeBreaking);
            Assert.False(Breaker(s, s.SubLoad).IsSelectiveBreaking || Breaker(s, s.SubLoad).IsCascadeBreaking);
        }

        #endregion
    }
}
