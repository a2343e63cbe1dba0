using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TelroVia.Source.Controller;
using TelroVia.Source.Models.ViewModel;
using TelroVia.Source.View;
using Xunit;

namespace TelroVia.Tests
{
    /// <summary>
    /// Test helper: a designer session without the window. It joins the program's classes as
    /// FrmDiagramDesigner does (one ClsDiagramController on fresh view models, LoadProjectData on a
    /// project saved as FrmProjectEdit saves a new one), creates modules from the controller's
    /// stationery (FrmDiagramDesigner.CreateModule) and connects them through the canvas classes'
    /// terminals, writing the connections back in terminal order (FrmDiagramDesigner.ConnectModules /
    /// UpdateModuleInfo). <see cref="Create"/> builds the sample diagram:
    /// MV supply (source, transformer, main breaker) -> busbar -> motor, general load and an LV cable
    /// feeder -> sub busbar -> sub general load.
    /// </summary>
    public class ClsSampleDiagram
    {
        #region fields

        private readonly Dictionary<string, ClsModuleDiagram> mCanvas = new Dictionary<string, ClsModuleDiagram>();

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
            sample.Ribbon = new ClsRibbonViewModel();
            sample.Diagram = new ClsDiagramViewModel();
            sample.Properties = new ClsPartsParameterViewModel();
            sample.Alerts = new ClsAlertViewModel();
            sample.Charts = new ClsChartViewModel();
            sample.Controller = new ClsDiagramController(sample.Ribbon, sample.Diagram, sample.Properties, sample.Alerts, sample.Charts);
            ClsResult result = sample.Controller.LoadProjectData(projectName);
            Assert.Equal(ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS, result.Result);
            foreach (ClsModuleInfo module in sample.Diagram.ModuleInfoList)
            {
                sample.mCanvas[module.ModuleKey] = CreateModuleDiagram(module);
            }
            return sample;
        }

        /// <summary>
        /// Opens this (saved) project again in a new controller, keeping the module keys.
        /// </summary>
        public ClsSampleDiagram Reopen()
        {
            ClsSampleDiagram other = Open(ProjectName);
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
        /// Adds a module from the controller's stationery, as the toolbox does; returns its key.
        /// </summary>
        public string AddModule(E_MODULE_TYPES type, string subType = "")
        {
            ClsModuleInfo moduleInfo = Diagram.GetModuleInfoStationery(type, subType);
            Assert.NotNull(moduleInfo);
            mCanvas[moduleInfo.ModuleKey] = CreateModuleDiagram(moduleInfo);
            Controller.AddModuleInfo(moduleInfo);
            return moduleInfo.ModuleKey;
        }

        /// <summary>
        /// Connects the first free terminal of <paramref name="upperKey"/> that one of
        /// <paramref name="lowerKey"/>'s terminals accepts (the canvas classes decide, as when a module
        /// is dropped onto another), then writes both modules' connections back to the controller.
        /// Upper = the module nearer the supply; a busbar offers its outgoing terminals first.
        /// </summary>
        public void Connect(string upperKey, string lowerKey)
        {
            ClsModuleDiagram upper = mCanvas[upperKey];
            ClsModuleDiagram lower = mCanvas[lowerKey];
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
                    upperTerminal.ConnectedModuleKey = lowerKey;
                    lowerTerminal.ConnectedModuleKey = upperKey;
                    WriteBack(upper, lower);
                    return;
                }
            }
            Assert.Fail("no connectable terminals between " + upper.ModuleType + " and " + lower.ModuleType);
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

        /// <summary>The alert messages now listed.</summary>
        public List<string> AlertMessages()
        {
            return Alerts.Alerts.Select(a => a.Messages).ToList();
        }

        #endregion

        #region private

        /// <summary>FrmDiagramDesigner.CreateModuleDiagram without the canvas (terminals only).</summary>
        private static ClsModuleDiagram CreateModuleDiagram(ClsModuleInfo moduleInfo)
        {
            List<ClsDeviceDiagram> devices = new List<ClsDeviceDiagram>();
            ClsModuleDiagram result;
            switch (moduleInfo.Type)
            {
                case E_MODULE_TYPES.E_CONDUCTOR: result = new ClsConductorDiagram(moduleInfo.ModuleKey, devices); break;
                case E_MODULE_TYPES.E_COUPLING: result = new ClsCouplingDiagram(moduleInfo.ModuleKey, devices); break;
                case E_MODULE_TYPES.E_MV_SUPPLY: result = new ClsMvSupplyDiagram(moduleInfo.ModuleKey, devices); break;
                case E_MODULE_TYPES.E_GENERATOR: result = new ClsGeneratorDiagram(moduleInfo.ModuleKey, devices); break;
                case E_MODULE_TYPES.E_CAPACITOR_BANK: result = new ClsCapacitorBankDiagram(moduleInfo.ModuleKey, devices); break;
                case E_MODULE_TYPES.E_LV_TRANSFORMER: result = new ClsLVTransformerDiagram(moduleInfo.ModuleKey, devices); break;
                case E_MODULE_TYPES.E_FEEDER: result = new ClsFeederDiagram(moduleInfo.ModuleKey, devices); break;
                case E_MODULE_TYPES.E_MOTOR: result = new ClsMoterDiagram(moduleInfo.ModuleKey, devices); break;
                case E_MODULE_TYPES.E_GENERAL_LOAD: result = new ClsGeneralLoadDiagram(moduleInfo.ModuleKey, devices); break;
                default: result = new ClsModuleDiagram(moduleInfo.ModuleKey, E_MODULE_TYPES.E_NONE); break;
            }
            for (int i = 0; i < moduleInfo.Connections.Count && i < result.ConnectionTerminals.Count; i++)
            {
                result.ConnectionTerminals[i].ConnectedModuleKey = moduleInfo.Connections[i].ConnectedModuleKey;
            }
            return result;
        }

        /// <summary>FrmDiagramDesigner.UpdateModuleInfo(List&lt;ClsModuleDiagram&gt;).</summary>
        private void WriteBack(params ClsModuleDiagram[] modules)
        {
            List<ClsModuleInfo> updateModules = new List<ClsModuleInfo>();
            foreach (ClsModuleDiagram module in modules)
            {
                ClsModuleInfo moduleInfo = Module(module.ModuleKey);
                moduleInfo.ClearConnections();
                foreach (ClsConnectionTerminal terminal in module.ConnectionTerminals)
                {
                    ClsConnectionInfo connection = new ClsConnectionInfo();
                    switch (terminal.Type)
                    {
                        case ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN: connection.Type = E_CONNECTION_TYPES.E_S_IN; break;
                        case ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_OUT: connection.Type = E_CONNECTION_TYPES.E_S_OUT; break;
                        case ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_IN: connection.Type = E_CONNECTION_TYPES.E_C_IN; break;
                        case ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_OUT: connection.Type = E_CONNECTION_TYPES.E_C_OUT; break;
                    }
                    connection.ConnectedModuleKey = terminal.ConnectedModuleKey;
                    moduleInfo.AddConnection(connection);
                }
                updateModules.Add(moduleInfo);
            }
            Controller.UpdateModuleInfo(updateModules);
        }

        #endregion
    }
}
