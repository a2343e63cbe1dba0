using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using DevExpress.Utils;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.View;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// Test helper: a designer session without showing the window. It creates the designer form
    /// (FrmDiagramDesigner) and works with the form's own controller and view models; the project is
    /// loaded as the form's Load does (LoadProjectData on a project saved as FrmProjectEdit saves a new
    /// one). Modules are made by the form's CreateModuleDiagram from the controller's stationery and put
    /// on its canvas (as FrmDiagramDesigner.CreateModule); a connection is made by dropping the lower
    /// module so that its terminal meets the upper module's and running the form's ConnectModules,
    /// which writes the connections back through the form's UpdateModuleInfo.
    /// <see cref="Create"/> builds the sample diagram:
    /// MV supply (source, transformer, main breaker) -> busbar -> motor, general load and an LV cable
    /// feeder -> sub busbar -> sub general load.
    /// </summary>
    public class ClsSampleDiagram : IDisposable
    {
        #region fields

        /// <summary>The designer form whose controller, view models and canvas the sample uses (never shown).</summary>
        private FrmDiagramDesigner mForm;

        /// <summary>Modules put on the canvas so far (each new one gets its own place).</summary>
        private int mPlacedCount;

        #endregion

        #region properties

        /// <summary>Project name (saved in the test working folder).</summary>
        public string ProjectName { get; private set; }
        public ClsRibbonViewModel Ribbon { get; private set; }
        public ClsDiagramViewModel Diagram { get; private set; }
        public ClsPartsParameterViewModel Properties { get; private set; }
        public ClsAlertViewModel Alerts { get; private set; }
        public ClsChartViewModel Charts { get; private set; }
        public ClsDiagramController Controller { get; private set; }

        /// <summary>Module keys of the sample diagram (null for an empty diagram).</summary>
        public string Supply { get; private set; }
        public string Busbar { get; private set; }
        public string Motor { get; private set; }
        public string GeneralLoad { get; private set; }
        public string CableFeeder { get; private set; }
        public string SubBusbar { get; private set; }
        public string SubLoad { get; private set; }

        #endregion

        #region creation

        /// <summary>
        /// A new project (form defaults of FrmProjectEdit, country GB) opened in a new controller, no modules.
        /// <paramref name="projectParameters"/> may change the project's settings (as the project
        /// dialog does) before the project is saved.
        /// </summary>
        public static ClsSampleDiagram CreateEmpty(string prefix = "Sample", Action<ClsProjectParameter> projectParameters = null)
        {
            ClsTestEnvironment.Start();
            ClsProject project = new ClsProject();
            project.Name = ClsTestEnvironment.NewName(prefix);
            project.CountryRegionCode = "GB";
            ClsProjectParameter param = project.ProjectParam;
            param.NetworkFrequency = "50";
            param.VoltageDrop = "5";
            param.SelectPriorityType = "0";
            param.LVcableSectionalArea = "300";
            param.LVcableTemperature = "30";
            param.LVcableVoltageDrop = "2";
            param.BusbarTtemperature = "35";
            param.BusbarVoltageDrop = "2";
            param.BusductTemperature = "40";
            param.BusductVoltageDrop = "2";
            param.RatedSaftyFactorCB = "125";
            if (projectParameters != null)
            {
                projectParameters(param);
            }
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, ClsProjectController.GetInstance().SaveNewProject(project).Result);
            return Open(project.Name);
        }

        /// <summary>
        /// Opens a saved project in a new controller, as the project list opens the designer.
        /// </summary>
        public static ClsSampleDiagram Open(string projectName)
        {
            ClsTestEnvironment.Start();
            ClsSampleDiagram sample = new ClsSampleDiagram();
            sample.ProjectName = projectName;
            sample.mForm = new FrmDiagramDesigner(projectName);
            sample.Ribbon = sample.FormField<ClsRibbonViewModel>("mRibbonViewModel");
            sample.Diagram = sample.FormField<ClsDiagramViewModel>("mDiagramViewModel");
            sample.Properties = sample.FormField<ClsPartsParameterViewModel>("mPropertiesViewModel");
            sample.Alerts = sample.FormField<ClsAlertViewModel>("mAlertViewModel");
            sample.Charts = sample.FormField<ClsChartViewModel>("mChartViewModel");
            sample.Controller = sample.FormField<ClsDiagramController>("mController");
            // FrmDiagramDesigner's Load: the form's controller loads the project
            ClsResult result = sample.Controller.LoadProjectData(projectName);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            // the loaded modules on the canvas, their terminals restored from the connections by the form
            foreach (ClsModuleInfo module in sample.Diagram.ModuleInfoList)
            {
                sample.Place(sample.FormCall<ClsModuleDiagram>("CreateModuleDiagram", module));
            }
            return sample;
        }

        /// <summary>
        /// Opens this (saved) project again in a new designer form, keeping the module keys; this
        /// sample's form is disposed (its controller and view models can still be read).
        /// </summary>
        public ClsSampleDiagram Reopen()
        {
            ClsSampleDiagram other = Open(ProjectName);
            Dispose();
            other.Supply = Supply;
            other.Busbar = Busbar;
            other.Motor = Motor;
            other.GeneralLoad = GeneralLoad;
            other.CableFeeder = CableFeeder;
            other.SubBusbar = SubBusbar;
            other.SubLoad = SubLoad;
            return other;
        }

        /// <summary>
        /// The sample diagram. <paramref name="withSupply"/> false leaves out the MV supply.
        /// </summary>
        public static ClsSampleDiagram Create(string prefix = "Sample", bool withSupply = true, Action<ClsProjectParameter> projectParameters = null)
        {
            ClsSampleDiagram sample = CreateEmpty(prefix, projectParameters);
            sample.Supply = withSupply ? sample.AddModule(E_MODULE_TYPES.E_MV_SUPPLY) : null;
            sample.Busbar = sample.AddModule(E_MODULE_TYPES.E_CONDUCTOR);
            sample.Motor = sample.AddModule(E_MODULE_TYPES.E_MOTOR);
            sample.GeneralLoad = sample.AddModule(E_MODULE_TYPES.E_GENERAL_LOAD);
            sample.CableFeeder = sample.AddModule(E_MODULE_TYPES.E_FEEDER);
            sample.SubBusbar = sample.AddModule(E_MODULE_TYPES.E_CONDUCTOR);
            sample.SubLoad = sample.AddModule(E_MODULE_TYPES.E_GENERAL_LOAD);
            if (withSupply)
            {
                sample.Connect(sample.Supply, sample.Busbar);
            }
            sample.Connect(sample.Busbar, sample.Motor);
            sample.Connect(sample.Busbar, sample.GeneralLoad);
            sample.Connect(sample.Busbar, sample.CableFeeder);
            sample.Connect(sample.CableFeeder, sample.SubBusbar);
            sample.Connect(sample.SubBusbar, sample.SubLoad);
            return sample;
        }

        #endregion

        #region building

        /// <summary>
        /// Adds a module from the controller's stationery, as the toolbox does
        /// (FrmDiagramDesigner.CreateModule: the form's module diagram, the module to the controller,
        /// the diagram onto the canvas); returns its key.
        /// </summary>
        public string AddModule(E_MODULE_TYPES type, string subType = "")
        {
            ClsModuleInfo moduleInfo = Diagram.GetModuleInfoStationery(type, subType);
            Assert.NotNull(moduleInfo);
            ClsModuleDiagram item = FormCall<ClsModuleDiagram>("CreateModuleDiagram", moduleInfo);
            Assert.NotNull(item);
            Controller.AddModuleInfo(moduleInfo);
            Place(item);
            return moduleInfo.ModuleKey;
        }

        /// <summary>
        /// Connects the first free terminal of <paramref name="upperKey"/> that one of
        /// <paramref name="lowerKey"/>'s terminals accepts (the canvas classes decide): the lower
        /// module is dropped so that the two terminals meet and the form's ConnectModules joins them
        /// and writes both modules' connections back (FrmDiagramDesigner.UpdateModuleInfo).
        /// Upper = the module nearer the supply; a busbar offers its outgoing terminals first.
        /// </summary>
        public void Connect(string upperKey, string lowerKey)
        {
            ClsModuleDiagram upper = Canvas(upperKey);
            ClsModuleDiagram lower = Canvas(lowerKey);
            // the lower module's incoming terminal (MODULE_IN) or a busbar's terminal
            foreach (ClsConnectionTerminal lowerTerminal in lower.ConnectionTerminals.Where(t => string.IsNullOrEmpty(t.ConnectedModuleKey)))
            {
                if (lowerTerminal.Type == ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_OUT)
                {
                    continue;
                }
                ClsConnectionTerminal upperTerminal = upper.GetConnectableTerminals(lower.ModuleType, lowerTerminal)
                    .Where(t => string.IsNullOrEmpty(t.ConnectedModuleKey) && t.Type != ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN
                        && t.Type != ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_IN)
                    .FirstOrDefault();
                if (upperTerminal != null)
                {
                    int connectedBefore = ConnectedTerminalCount();
                    lower.Position = new PointFloat(upper.Position.X + upperTerminal.X - lowerTerminal.X, upper.Position.Y + upperTerminal.Y - lowerTerminal.Y);
                    FormCall<object>("ConnectModules", new List<ClsModuleDiagram> { lower });
                    // exactly this pair was joined
                    Assert.Equal(lowerKey, upperTerminal.ConnectedModuleKey);
                    Assert.Equal(upperKey, lowerTerminal.ConnectedModuleKey);
                    Assert.Equal(connectedBefore + 2, ConnectedTerminalCount());
                    return;
                }
            }
            Assert.Fail("no connectable terminals between " + upper.ModuleType + " and " + lower.ModuleType);
        }

        /// <summary>
        /// Moves a module away from the others, as a drag does: the form cuts its connections to
        /// modules outside the moved one and writes them back (FrmDiagramDesigner.DisconnectModuleAtNonMember).
        /// </summary>
        public void MoveAway(string moduleKey)
        {
            ClsModuleDiagram module = Canvas(moduleKey);
            module.Position = new PointFloat(3000f * mPlacedCount, -3000f);
            mPlacedCount++;
            FormCall<object>("DisconnectModuleAtNonMember", new List<ClsModuleDiagram> { module });
        }

        /// <summary>
        /// Deletes a module as the Delete key does on the one selected module
        /// (FrmDiagramDesigner.SelectModule, RemoveSelectItem).
        /// </summary>
        public void Delete(string moduleKey)
        {
            FormCall<bool>("SelectModule", Canvas(moduleKey));
            FormCall<object>("RemoveSelectItem");
        }

        /// <summary>
        /// Changes a device parameter as the property grid does; <paramref name="index"/> counts
        /// devices of the type within the module.
        /// </summary>
        public void SetParameter(string moduleKey, E_DEVICE_TYPES type, string mainId, string value, int index = 0, string subId = "1")
        {
            Controller.ChangePartsParameter(Device(moduleKey, type, index).DeviceKey, mainId, subId, value);
        }

        /// <summary>
        /// Saves the project as the ribbon's Save does (canvas data as the diagram stream).
        /// </summary>
        public ClsResult Save()
        {
            MemoryStream canvas = new MemoryStream();
            Diagram.DiagramData.Position = 0;
            Diagram.DiagramData.CopyTo(canvas);
            return Controller.SaveProject(canvas);
        }

        #endregion

        #region reading

        /// <summary>The module as the controller holds it now.</summary>
        public ClsModuleInfo Module(string moduleKey)
        {
            return Diagram.GetModuleInfo(moduleKey);
        }

        /// <summary>The index-th device of a type in a module (devices are re-created on every module update, so look them up afresh).</summary>
        public ClsDeviceInfo Device(string moduleKey, E_DEVICE_TYPES type, int index = 0)
        {
            return Module(moduleKey).GetDevices(type)[index];
        }

        /// <summary>A property value of a device.</summary>
        public string Value(string moduleKey, E_DEVICE_TYPES type, string id, int index = 0)
        {
            ClsPropertyInfo property = Device(moduleKey, type, index).GetProperty(id);
            return property == null ? null : property.Value;
        }

        /// <summary>
        /// The module diagrams on the form's canvas, their device texts set for the ribbon's view as
        /// the form does on the diagram view model's device update (FrmDiagramDesigner.RefreshAllDiagramInfo).
        /// </summary>
        public List<ClsModuleDiagram> RefreshedCanvasModules()
        {
            FormCall<object>("RefreshAllDiagramInfo");
            return FormCall<List<ClsModuleDiagram>>("GetAllModuleDiagramsOnCanvas");
        }

        /// <summary>Selects a device as a click on it does (FrmDiagramDesigner.SelectDevice).</summary>
        public void SelectDevice(ClsDeviceDiagram device)
        {
            Assert.True(FormCall<bool>("SelectDevice", device));
        }

        /// <summary>The form's canvas.</summary>
        public DiagramControlEx CanvasControl
        {
            get { return FormField<DiagramControlEx>("dgmCanvas"); }
        }

        /// <summary>The alert messages now listed.</summary>
        public List<string> AlertMessages()
        {
            return Alerts.Alerts.Select(a => a.Messages).ToList();
        }

        #endregion

        #region IDisposable

        /// <summary>Disposes the designer form.</summary>
        public void Dispose()
        {
            if (mForm != null)
            {
                mForm.Dispose();
                mForm = null;
            }
        }

        #endregion

        #region private

        /// <summary>Puts a module diagram on the form's canvas (FrmDiagramDesigner.RegisterItemOnDiagram), each in its own place.</summary>
        private void Place(ClsModuleDiagram item)
        {
            Assert.NotNull(item);
            FormCall<object>("RegisterItemOnDiagram", item);
            item.Position = new PointFloat(3000f * mPlacedCount, -3000f);
            mPlacedCount++;
        }

        /// <summary>The module diagram on the form's canvas (FrmDiagramDesigner.GetModuleDiagramOnCanvas).</summary>
        private ClsModuleDiagram Canvas(string moduleKey)
        {
            ClsModuleDiagram module = FormCall<ClsModuleDiagram>("GetModuleDiagramOnCanvas", moduleKey);
            Assert.NotNull(module);
            return module;
        }

        private int ConnectedTerminalCount()
        {
            return FormCall<List<ClsModuleDiagram>>("GetAllModuleDiagramsOnCanvas").Sum(m => m.GetConnectCount());
        }

        private T FormField<T>(string name)
        {
            return (T)typeof(FrmDiagramDesigner).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mForm);
        }

        /// <summary>Calls a private method of the designer form.</summary>
        private T FormCall<T>(string name, params object[] args)
        {
            MethodInfo method = typeof(FrmDiagramDesigner).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                return (T)method.Invoke(mForm, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        #endregion
    }
}
