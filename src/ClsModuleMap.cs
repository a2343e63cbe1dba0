/*
 * Keeps an ordered list of modules, each with devices and with connections that name another
 * module by key. Modules are added, updated and removed only through its methods. AddModule and
 * UpdateModule resolve each connection key to the module object in this map and point every device
 * back to its parent. New modules and devices are numbered as one more than the highest existing
 * number of their kind. Clone copies each module and then resolves connection keys again, so they
 * point to the copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia
{
    [Serializable]
    public class ClsModuleMap
    {
        #region メンバー変数等

        /// <summary>モジュールリスト </summary>
        protected List<ClsModuleInfo> mModuleList;

        /// <summary>
        /// モジュールリスト
        /// </summary>
        public List<ClsModuleInfo> Modules
        {
            get { return mModuleList; }
            set { mModuleList = value; }
        }

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ClsModuleMap()
        {
            mModuleList = new List<ClsModuleInfo>();
        }

        #endregion


        #region 基本メソッド

        /// <summary>
        /// 等値チェック
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            // The exact type check keeps a derived map from ever equalling a base map, and ensures
            // the cast below succeeds.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var luModuleList = obj as ClsModuleMap;

            // リスト間で要素数が異なる場合は不一致
            if (Modules.Count != luModuleList.Modules.Count)
            {
                return false;
            }

            // The comparison depends on order, so the same modules in a different order are not
            // equal.
            for (var i = 0; i < Modules.Count; i++)
            {
                // 不一致の要素が見つかったら終了
                if (!Modules[i].Equals(luModuleList.Modules[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// 自分自身の複製を生成し、返却する。
        /// </summary>
        /// <returns></returns>
        public ClsModuleMap Clone()
        {
            // 浅いコピーから開始する
            var retValue = (ClsModuleMap)MemberwiseClone();

            // モジュールリストを複製する
            retValue.mModuleList = new List<ClsModuleInfo>();
            // This relies on ClsModuleInfo.Clone for a copy of each module, which the relinking
            // pass below then updates.
            foreach (var luModule in mModuleList)
            {
                retValue.mModuleList.Add(luModule.Clone());
            }

            // モジュールの接続関係を復元する

            foreach (var luModule in retValue.mModuleList)
            {
                foreach (var luConnection in luModule.Connections)
                {
                    if (!string.IsNullOrEmpty(luConnection.ConnectedModuleKey))
                    {
                        // The link points at the module with that key in the new map, or is null
                        // if none has it. Connections with an empty key keep whatever the module
                        // clone set.
                        luConnection.ConnectedModule = retValue.GetModule(luConnection.ConnectedModuleKey);
                    }
                }
            }

            return retValue;
        }

        #endregion


        /// <summary>
        /// モジュールすべてを返却
        /// </summary>
        /// <returns></returns>
        public List<ClsModuleInfo> GetModules()
        {
            return mModuleList;
        }

        public ClsModuleInfo GetModule(string key)
        {
            // Keys are compared with ordinal string equality. The first match wins, and null is
            // returned when none matches.
            return mModuleList.Find(value => value.ModuleKey == key);
        }

        public List<ClsModuleInfo> GetModules(E_MODULE_TYPES type)
        {
            return mModuleList.FindAll(value => value.Type == type);
        }


        #region モジュール編集系(API)

        public void AddModule(ClsModuleInfo newModuleInfo)
        {
            // 同じキーの機器は無視
            if (GetModule(newModuleInfo.ModuleKey) != null)
            {
                return;
            }

            // Links are resolved before the add, so a connection to the module's own key finds
            // nothing and gets a null ConnectedModule.
            newModuleInfo = UpdateModuleILinks(newModuleInfo);

            mModuleList.Add(newModuleInfo);

            //採番
            newModuleInfo = AllocateNewNumber(newModuleInfo);
        }

        public void UpdateModule(ClsModuleInfo newModuleInfo)
        {
            //元情報取得
            var mae_Module = GetModule(newModuleInfo.ModuleKey);
            // If the key is unknown, the update is dropped silently.
            if (mae_Module == null) { return; } //通常発生しない

            //機器の上書き
            newModuleInfo.CopyTo(mae_Module);

            UpdateModuleILinks(mae_Module);
        }

        public void RemoveModule(string key)
        {
            var removingModule = mModuleList.Find(value => value.ModuleKey == key);
            if (removingModule == null)
            {
                return;
            }

            // 消去対象の機器の接続先機器を無効化する
            foreach (var module in GetModules())
            {
                // Connections to the removed module lose the object reference but keep
                // ConnectedModuleKey, and nothing resolves them again later.
                var listToUpdate = module.Connections.FindAll(value => value.ConnectedModuleKey == key);
                foreach (var connectionToUpdate in listToUpdate)
                {
                    connectionToUpdate.ConnectedModule = null;
                }
            }


            mModuleList.Remove(removingModule);
        }

        public List<ClsDeviceInfo> GetDevices()
        {
            var retList = new List<ClsDeviceInfo>();
            foreach (var module in mModuleList)
            {
                // The list is new, but the device objects in it are the same ones held by the
                // modules.
                retList.AddRange(module.Devices);
            }
            return retList;
        }

        public List<ClsDeviceInfo> GetDevices(E_DEVICE_TYPES type)
        {
            var retList = new List<ClsDeviceInfo>();
            foreach (var module in mModuleList)
            {
                var subList = module.Devices.FindAll(value => value.Type == type);
                retList.AddRange(subList);
            }
            return retList;
        }

        public ClsDeviceInfo GetDevice(string key)
        {
            ClsDeviceInfo retDevice = null;
            foreach (var module in mModuleList)
            {
                // Modules are searched in list order, and the first device with a matching key is
                // returned. The result is null if none matches.
                retDevice = module.Devices.Find(value => value.DeviceKey == key);
                if (retDevice != null)
                {
                    break;
                }
            }

            return retDevice;
        }

        public int GetMaxModuleNo(E_MODULE_TYPES type, string subType = "")
        {
            var max = 0;
            // Matches both type and sub type exactly, so a module whose SubType is null does not
            // match the default "". The result is 0 when none match, which makes the first number
            // 1.
            var subList = mModuleList.FindAll(value => value.Type == type && value.SubType == subType);
            if (0 < subList.Count)
            {
                max = subList.Max(value => value.No);
            }

            return max;
        }

        public int GetMaxDeviceNo(E_DEVICE_TYPES type)
        {
            var max = 0;

            foreach (var module in mModuleList)
            {
                var touki_List = new List<ClsDeviceInfo>();

                switch (type)
                {
                    // Breakers and couplings share one number series, and so do LV and inverter
                    // cables. For example, if a breaker has 3 and a coupling has 7, the next
                    // number for either type is 8.
                    case E_DEVICE_TYPES.E_BREAKER:
                    case E_DEVICE_TYPES.E_COUPLING:
                        touki_List = module.Devices.FindAll(value => value.Type == E_DEVICE_TYPES.E_BREAKER
                        || value.Type == E_DEVICE_TYPES.E_COUPLING);
                        break;

                    case E_DEVICE_TYPES.E_LV_CABLE:
                    case E_DEVICE_TYPES.E_INV_CABLE:
                        touki_List = module.Devices.FindAll(value => value.Type == E_DEVICE_TYPES.E_LV_CABLE
                        || value.Type == E_DEVICE_TYPES.E_INV_CABLE);
                        break;

                    default:
                        touki_List = module.Devices.FindAll(value => value.Type == type);
                        break;

                }

                if (0 < touki_List.Count)
                {
                    var temp = touki_List.Max(value => value.No);
                    // The maximum is taken over all modules in the map, not per module.
                    max = Math.Max(max, temp);
                }
            }

            return max;
        }

        public virtual void UpdateModuleComponent(ClsModuleInfo newModuleInfo)
        {
            //元情報取得
            var mae_Module = GetModule(newModuleInfo.ModuleKey);
            if (mae_Module == null) { return; } //通常発生しない

            //機器の上書き
            newModuleInfo.CopyTo(mae_Module);

            UpdateModuleILinks(mae_Module);

            //採番
            foreach (var device in mae_Module.Devices)
            {
                // Only devices still at 0 are numbered, so existing numbers survive the update.
                // Each assignment counts toward the next, so two new devices of one series get
                // consecutive numbers.
                if (device.No == 0)
                {
                    device.No = this.GetMaxDeviceNo(device.Type) + 1;
                }
            }
        }


        #endregion

        #region Private Methods

        private ClsModuleInfo AllocateNewNumber(ClsModuleInfo moduleInfo)
        {
            // The module itself is included in the list at this point, so its current No counts
            // toward the maximum.
            moduleInfo.No = GetMaxModuleNo(moduleInfo.Type, moduleInfo.SubType) + 1;

            foreach (var device in moduleInfo.Devices)
            {
                device.No = GetMaxDeviceNo(device.Type) + 1;
            }

            return moduleInfo;
        }

        private ClsModuleInfo UpdateModuleILinks(ClsModuleInfo moduleInfo)
        {
            //接続先情報のリンクの付け直し

            foreach (var connection in moduleInfo.Connections)
            {
                // An empty key leaves ConnectedModule as it is. An unknown key sets it to null.
                if (!string.IsNullOrEmpty(connection.ConnectedModuleKey))
                {
                    var temp = this.GetModule(connection.ConnectedModuleKey);
                    connection.ConnectedModule = temp;
                }
            }

            //デバイスの親情報も付け直し
            foreach (var device in moduleInfo.Devices)
            {
                // Every device gets this instance as its parent; after an update, that is the
                // instance stored in the list.
                device.ParentModule = moduleInfo;
            }

            return moduleInfo;
        }
        #endregion
    }
}
