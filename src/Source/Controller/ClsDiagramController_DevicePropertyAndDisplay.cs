/*
 * Reads and writes device data kept in the project's module map, walks the wiring to collect
 * neighbouring devices of a given type, and builds the text shown beside devices on the diagram.
 * Each update method looks up the device by key through mNewProjectInfo.ModuleMap and returns a
 * ClsResult. When the device or property is not found, that result carries an internal-error code;
 * otherwise it is returned as freshly created. The tracing methods follow GetSrcDevices and
 * GetDestDevices either one level or, in the All variants, recursively. Display text comes from
 * part parameter definitions fetched through mDataController and is routed by item parameter into
 * one of four display fields, while the MakeDispData methods assemble multi-line cable, busbar and
 * busduct labels from the cable's own state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TelroVia.Source.Models.DataModel;
using TelroVia.Source.Models.ViewModel;
using static TelroVia.Source.Models.DataModel.ClsLocationCautionInfo;

namespace TelroVia.Source.Controller
{
    public partial class ClsDiagramController
    {

        #region ダイアグラムからの反映要求処理

        /// <summary>
        /// 機器情報のプロパティ情報を指定した値に変更する<para></para>
        /// 機器情報の特定のプロパティ情報変更時に使用する。
        /// </summary>
        /// <param name="deviceKey">機器情報のキー値</param>
        /// <param name="propertyMainID">プロパティID</param>
        /// <param name="propertySubID">サブプロパティID</param>
        /// <param name="value">変更後の値</param>
        /// <returns></returns>
        private ClsResult UpdateDevicePropertyWithSubID(string deviceKey, string propertyMainID, string propertySubID, string value)
        {
            // The update methods here share one pattern: only a failed device or property lookup
            // sets E_RESULT_INTERNAL_ERROR, and success returns the result untouched, so callers
            // must check Result rather than expect an exception.
            ClsResult retResult = new ClsResult();

            // 機器情報を取得する
            ClsDeviceInfo device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            // An unknown key leaves the module map untouched; no property or device is created for
            // it.
            if (device == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            // プロパティ情報を取得する
            ClsPropertyInfo propertyInfo = device.GetProperty(propertyMainID);
            // The property is found by main ID alone. The sub ID passed in does not select it; it
            // is written onto the found property below, so the property matched by main ID takes
            // on the caller's sub ID.
            if (propertyInfo == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            // プロパティサブIDを設定
            propertyInfo.SubID = propertySubID;
            // プロパティ情報を更新する
            propertyInfo.Value = value;

            // Lock rule: the property is locked only when IsLockableProperty allows it for this
            // device and the new value is non-empty. Writing an empty or null value clears the
            // lock even on a lockable property. For example, a lockable property set to "10" ends
            // with Locked true, and the same property set to "" ends with Locked false.
            if (IsLockableProperty(device.DeviceKey, propertyMainID) && !string.IsNullOrEmpty(value))
            {
                propertyInfo.Locked = true;
            }
            else
            {
                propertyInfo.Locked = false;
            }

            // 機器情報にプロパティ情報を戻す
            device.UpdateProperty(propertyInfo);

            return retResult;
        }

        /// <summary>
        /// 機器情報のプロパティの固定を指定した値に変更する
        /// </summary>
        /// <param name="deviceKey">機器情報のキー値</param>
        /// <param name="propertyMainID">プロパティID</param>
        /// <param name="propertySubID">サブプロパティID</param>
        /// <param name="value">変更後の固定の値</param>
        /// <returns></returns>
        private ClsResult UpdateDevicePropertyLock(string deviceKey, string propertyMainID, string propertySubID, bool value)
        {
            // Changes only the Locked flag and leaves the value alone, so a lock can be set or
            // cleared without the value-based rule used in UpdateDevicePropertyWithSubID.
            ClsResult retResult = new ClsResult();

            // 機器情報を取得する
            ClsDeviceInfo device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (device == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            // プロパティ情報を取得する
            ClsPropertyInfo propertyInfo = device.GetProperty(propertyMainID, propertySubID);
            // This lookup passes both the main and the sub ID, whereas
            // UpdateDevicePropertyWithSubID passes only the main ID. A null result from this
            // two-key lookup ends with an internal error.
            if (propertyInfo == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            // プロパティ情報を更新する
            propertyInfo.Locked = value;

            return retResult;
        }

        /// <summary>
        /// ブレーカ情報、結合装置情報、超過容量表示灯情報、絶縁監視装置情報が持つ形状識別IDのプロパティ情報を指定した値に変更する
        /// </summary>
        /// <param name="deviceKey">機器情報のキー値</param>
        /// <param name="shapeID">形状識別ID</param>
        /// <returns></returns>
        private ClsResult ChangeShapeId(string deviceKey, string shapeID)
        {
            // Shape IDs are stored by device kind: low-voltage cables keep theirs in CableShapeID,
            // and every other device keeps it in ShapeID.
            ClsResult retResult = new ClsResult();

            // 機器情報を取得する
            var device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (device == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
            // A cable takes the given ID only while its CableShapeID is null or empty; once set,
            // the existing ID stays in place. For example, an empty CableShapeID with shapeID "S2"
            // becomes "S2", but a CableShapeID of "S1" stays "S1" when "S2" is passed.
            if (lvCableInfo != null)
            {
                if (string.IsNullOrEmpty(lvCableInfo.CableShapeID))
                {
                    lvCableInfo.CableShapeID = shapeID;
                }
                else
                {
                    lvCableInfo.CableShapeID = lvCableInfo.CableShapeID;
                }
            }
            else
            {
                // Devices that are not cables are overwritten with the given ID every time, with
                // no check for empty input.
                device.ShapeID = shapeID;
            }
            return retResult;
        }

        /// <summary>
        /// ケーブル情報の形状識別IDのプロパティ情報を指定した値に変更する
        /// </summary>
        /// <param name="deviceKey">機器情報のキー値</param>
        /// <param name="shapeID">形状識別ID</param>
        /// <returns></returns>
        private ClsResult UpdateCableShapeId(string deviceKey, string shapeID)
        {
            // Writes LVCableShapeID, a field separate from the CableShapeID that ChangeShapeId
            // handles.
            ClsResult retResult = new ClsResult();

            // 機器情報を取得する
            var device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (device == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            ClsLVCableInfo lvCableInfo = device as ClsLVCableInfo;
            // A device that is not a ClsLVCableInfo is left unchanged, yet the call still returns
            // success, so the result does not show whether anything was written.
            if (lvCableInfo != null)
            {
                lvCableInfo.LVCableShapeID = shapeID;
            }

            return retResult;
        }

        /// <summary>
        /// 機器情報の変更時の変更プロパティIDの情報を指定した値に変更する。
        /// </summary>
        /// <param name="deviceKey">機器情報のキー値</param>
        /// <param name="mainID">メインプロパティID</param>
        /// <param name="subID">サブプロパティID</param>
        /// <returns></returns>
        private ClsResult UpdateDeviceChangedItem(string deviceKey, string mainID, string subID)
        {
            // Records the last changed property as a main and sub ID pair. Both fields are
            // overwritten together, and null or empty IDs are stored as given.
            ClsResult retResult = new ClsResult();

            // 機器情報を取得する
            ClsDeviceInfo device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (device == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            device.LastUpdatePropertyID = mainID;
            device.LastUpdatePropertySubID = subID;

            return retResult;
        }

        /// <summary>
        /// モータの出力リストを更新する
        /// </summary>
        /// <param name="deviceKey">機器情報のキー値</param>
        /// <param name="outputList">更新する値</param>
        /// <returns></returns>
        private ClsResult UpdateMotorOutputList(string deviceKey, List<string> outputList)
        {
            ClsResult retResult = new ClsResult();

            // 機器情報を取得する
            ClsDeviceInfo device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (device == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            // Only motors carry an output list; any other device gets no change and still a
            // success result.
            ClsMotorInfo motor = device as ClsMotorInfo;
            if (motor != null)
            {
                // A new list is built from outputList, so later edits to the caller's list do not
                // reach the motor. A null outputList makes the List constructor throw
                // ArgumentNullException.
                motor.PowerOutputList = new List<string>(outputList);
            }

            return retResult;
        }
        #endregion

        #region ダイアグラム検査時の処理

        /// <summary>
        /// 機器情報を取得する
        /// </summary>
        /// <param name="deviceKey">機器キー</param>
        /// <param name="propertyMainID">プロパティ取得情報のメインの値</param>
        /// <param name="propertySubID">プロパティ取得情報のサブの値</param>
        /// <param name="value">取得した値を格納する変数</param>
        /// <returns></returns>
        private ClsResult GetDeviceProperty(string deviceKey, string propertyMainID, string propertySubID, out string value)
        {
            ClsResult retResult = new ClsResult();
            // value is emptied before any lookup, so on both failure paths the caller gets an
            // empty string along with the error code.
            value = string.Empty;

            // 機器情報を取得する
            ClsDeviceInfo device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            if (device == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            // プロパティ情報を取得する
            ClsPropertyInfo propertyInfo = device.GetProperty(propertyMainID);
            // As in UpdateDevicePropertyWithSubID, the lookup uses the main ID alone.
            if (propertyInfo == null)
            {
                retResult.Result = ClsResult.E_RESULT_CODE.E_RESULT_INTERNAL_ERROR;
                return retResult;
            }

            value = propertyInfo.Value;

            return retResult;
        }

        /// <summary>
        /// 機器よりソースの方向で存在する指定の機器種別の近傍機器を取得<para></para>
        /// 但し、自分がトランスの2次側の場合でも1次側までしか遡らない。
        /// </summary>
        /// <param name="deviceKey">機器キー情報</param>
        /// <param name="deviceType">指定の機器種別</param>
        /// <returns>近傍機器</returns>
        /// <remarks>
        /// 将来的にはダイアグラム上に存在する配線に沿って取得したが、現在の配線を用いて取得する。
        /// </remarks>
        private List<string> GetNearSourceByDeviceType(string deviceKey, E_DEVICE_TYPES deviceType)
        {
            // Returns the keys of the devices that GetSrcDevices yields for the given type, one
            // level toward the source, in the order that call returns them. The key must resolve
            // to a device, because the GetDevice result is used directly. An empty list means no
            // source device of that type was found.
            List<string> retList = new List<string>();

            ClsDeviceInfo sourceDevice = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

            foreach (ClsDeviceInfo deviceInfo in sourceDevice.GetSrcDevices(deviceType))
            {
                retList.Add(deviceInfo.DeviceKey);
            }

            return retList;
        }

        /// <summary>
        /// 機器よりソースの方向で存在する指定の機器全てを取得<para></para>
        /// </summary>
        /// <param name="deviceKey">機器キー情報</param>
        /// <param name="deviceType">指定の機器種別</param>
        /// <returns>近傍機器</returns>
        private List<string> GetSourceAllByDeviceTypeWithTransformer(string deviceKey, E_DEVICE_TYPES deviceType)
        {
            // Collects source-side devices of the type recursively, depth first: each direct
            // source is added, followed at once by everything found above it. For example, if A's
            // source of the type is B and B's is C, the result for A is [B, C]. Nothing is
            // deduplicated, so a device reached along two paths appears once for each path.
            List<string> retList = new List<string>();

            ClsDeviceInfo sourceDevice = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

            foreach (ClsDeviceInfo deviceInfo in sourceDevice.GetSrcDevices(deviceType))
            {
                retList.Add(deviceInfo.DeviceKey);
                // Recursion stops at a device whose GetSrcDevices returns nothing for the type.
                retList.AddRange(GetSourceAllByDeviceTypeWithTransformer(deviceInfo.DeviceKey, deviceType));
            }

            return retList;
        }

        /// <summary>
        /// 機器よりデストの方向で存在する指定の機器種別の近傍機器を取得
        /// </summary>
        /// <param name="deviceKey"></param>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        private List<string> GetNearDestByDeviceTypeWithTransformer(string deviceKey, E_DEVICE_TYPES deviceType)
        {
            // Keeps whatever GetDestDevices returns one level down. It does not remove devices
            // that are also reachable through a downstream transformer, which
            // GetNearDestByDeviceType does.
            List<string> resultList = new List<string>();
            var device = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);
            foreach (var nearby in device.GetDestDevices(deviceType))
            {
                resultList.Add(nearby.DeviceKey);
            }

            return resultList;
        }

        /// <summary>
        /// 機器よりデストの方向で存在する指定の機器種別の近傍機器を取得<para></para>
        /// </summary>
        /// <param name="deviceKey">機器キー情報</param>
        /// <param name="deviceType">指定の機器種別</param>
        /// <returns>近傍機器</returns>
        /// <remarks>
        /// 将来的にはダイアグラム上に存在する配線に沿って取得したが、現在の配線を用いて取得する。<para></para>
        /// ※エラーメッセージ情報の特殊な条件が発生した場合に過去の情報を取得できるように残しておく
        /// </remarks>
        private List<string> GetNearDestByDeviceType(string deviceKey, E_DEVICE_TYPES deviceType)
        {
            List<string> retList = new List<string>();

            ClsDeviceInfo sourceDevice = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

            List<ClsDeviceInfo> deviceDestList;

            // 指定の種別がトランスの場合は除外の処理は入らない
            if (deviceType == E_DEVICE_TYPES.E_TRANSFORMER)
            {
                // When transformers themselves are requested, the destination list is used as
                // returned.
                deviceDestList = sourceDevice.GetDestDevices(deviceType);
            }
            else
            {
                // デストの機器を取得する
                deviceDestList = sourceDevice.GetDestDevices(deviceType);

                // 各デストに続くトランスを取得
                foreach (ClsDeviceInfo destTran in sourceDevice.GetDestDevices(E_DEVICE_TYPES.E_TRANSFORMER))
                {
                    // Any device of the type that also appears below a directly connected
                    // transformer is removed by key, leaving only devices on this side of the
                    // transformers. For example, destination breakers [B1, B2] and a transformer T
                    // whose destination breakers are [B2] give [B1]. Removal matches on DeviceKey,
                    // so every entry with that key is dropped.
                    foreach (ClsDeviceInfo exceptTarget in destTran.GetDestDevices(deviceType))
                    {
                        // 対象からトランスの下にあるものを除外する
                        deviceDestList.RemoveAll(info => info.DeviceKey == exceptTarget.DeviceKey);
                    }
                }
            }

            // The filtered device list is reduced to keys in the same order.
            foreach (ClsDeviceInfo device in deviceDestList)
            {
                retList.Add(device.DeviceKey);
            }

            return retList;
        }

        /// <summary>
        /// 機器よりデストの方向で存在する指定の機器種別の近傍機器を取得<para></para>
        /// </summary>
        /// <param name="deviceKey">機器キー情報</param>
        /// <param name="deviceType">指定の機器種別</param>
        /// <returns>近傍機器</returns>
        private List<ClsDeviceInfo> GetDestAllByDeviceType(string deviceKey, E_DEVICE_TYPES deviceType)
        {
            // Applies the same transformer filtering as GetNearDestByDeviceType but returns device
            // objects and continues downstream recursively.
            List<ClsDeviceInfo> retList = new List<ClsDeviceInfo>();

            ClsDeviceInfo sourceDevice = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

            List<ClsDeviceInfo> deviceDestList;

            // 指定の種別がトランスの場合は除外の処理は入らない
            if (deviceType == E_DEVICE_TYPES.E_TRANSFORMER)
            {
                deviceDestList = sourceDevice.GetDestDevices(deviceType);
            }
            else
            {
                // デストの機器を取得する
                deviceDestList = sourceDevice.GetDestDevices(deviceType);

                // 各デストに続くトランスを取得
                foreach (ClsDeviceInfo destTran in sourceDevice.GetDestDevices(E_DEVICE_TYPES.E_TRANSFORMER))
                {
                    // Exclusion looks only at transformers directly below this device. Deeper
                    // levels are filtered when the recursive calls repeat this step for their own
                    // device.
                    foreach (ClsDeviceInfo exceptTarget in destTran.GetDestDevices(deviceType))
                    {
                        // 対象からトランスの下にあるものを除外する
                        deviceDestList.RemoveAll(info => info.DeviceKey == exceptTarget.DeviceKey);
                    }
                }
            }

            // The whole direct level is added before any recursion, and each direct device's
            // subtree then follows in order. For example, A with filtered destinations [B1, B2],
            // where B1 leads to [C], gives [B1, B2, C]. No deduplication is done.
            retList.AddRange(deviceDestList);
            foreach (ClsDeviceInfo device in deviceDestList)
            {
                retList.AddRange(GetDestAllByDeviceType(device.DeviceKey, deviceType));
            }

            return retList;
        }

        /// <summary>
        /// パーツ情報に指定のプロパティ情報が存在するか検査する
        /// </summary>
        /// <param name="deviceKey">機器の取得キー値</param>
        /// <param name="mainID">プロパティのメイン情報</param>
        /// <param name="subID">プロパティのサブ情報</param>
        /// <param name="value">機器情報内の状態</param>
        /// <returns></returns>
        private List<ClsPartConditionItems> GetAllConditionsByProperty(string deviceKey, string mainID, string subID, string value)
        {
            ClsResult result = new ClsResult();
            // An empty list is returned whenever no single matching definition is found. The
            // device key must resolve, because deviceInfo is used directly.
            List<ClsPartConditionItems> retList = new List<ClsPartConditionItems>();
            ClsPartsParameterModel partsParameterInfo;

            // 機器情報を取得する
            ClsDeviceInfo deviceInfo = mNewProjectInfo.ModuleMap.GetDevice(deviceKey);

            // パーツパラメータ情報を取得する
            result = mDataController.GetPartsParameter(deviceInfo.Type, deviceInfo.SubType, out partsParameterInfo);
            // On this failure path only, mPartsParameterViewModel.UpdateProgress is called before
            // the empty list is returned; the success path does not call it here.
            if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                mPartsParameterViewModel.UpdateProgress();
                return retList;
            }

            // パーツパラメータ情報に機器情報から取得したプロパティ情報と一致するパーツプロパティ情報を探す
            var paramDefInfoList = partsParameterInfo.GetPartsParamDefInfoList();
            // Definitions are first matched on main and sub ID only.
            paramDefInfoList = paramDefInfoList.FindAll(s =>
                                                         s.Id == mainID && s.SubId == subID);

            // パラメータが存在しない場合はエラー
            if (paramDefInfoList == null) return retList;

            // 一致するプロパティ情報が複数ある場合は、パラメータ設定値から特定する
            if (1 < paramDefInfoList.Count)
            {
                // Several definitions with the same IDs are told apart by comparing SetValue with
                // the device's value. For example, two matches with SetValue "A" and "B" and a
                // value of "B" leave only the second. A single match is kept without checking
                // value. If none of several matches has the value, the list becomes empty and the
                // method returns an empty list.
                paramDefInfoList = paramDefInfoList.FindAll(s =>
                                                         s.Id == mainID &&
                                                         s.SubId == subID &&
                                                         s.SetValue == value);
            }

            // 一致する情報の最初の情報を取得する
            ClsPartsParamDefInfo paramDefInfo = paramDefInfoList.FirstOrDefault();
            // Among the remaining matches the first one wins, and its part conditions become the
            // result.
            if (paramDefInfo == null) return retList;

            // 一致したプロパティ情報に紐づくパーツ情報から形状識別IDの判定式を取得する
            retList = paramDefInfo.GetAllPartConditions();

            return retList;
        }

        #region "DisplayInfoの更新処理"
        /// <summary>
        /// 全機器の表示情報を更新する
        /// </summary>
        /// <history>
        ///     2016.01.13   新規作成
        ///     2016.01.14   機器名の更新を反映処理に変更
        ///                  DispValueには仕込んだ値を格納するように変更する
        /// </history>
        private void UpdateAllDispInfo()
        {
            // 全機器に対してワークフローをまわす
            foreach (ClsModuleInfo moduleInfo in mNewProjectInfo.ModuleMap.GetModules())
            {
                // Every device of every module is refreshed through UpdateDispInfoWithDevice;
                // devices without a display format are skipped inside that call.
                foreach (ClsDeviceInfo deviceInfo in moduleInfo.Devices)
                {
                    UpdateDispInfoWithDevice(deviceInfo);
                }
            }
        }
        /// <summary>
        /// モジュールに所属する全機器の表示情報を更新する
        /// </summary>
        /// <param name="moduleInfo"></param>
        /// <history>
        ///     2016.01.14   新規作成
        /// </history>
        private void UpdateAllDispInfoWithModule(ClsModuleInfo moduleInfo)
        {
            // Same refresh, limited to the devices of one module.
            foreach (ClsDeviceInfo deviceInfo in moduleInfo.Devices)
            {
                UpdateDispInfoWithDevice(deviceInfo);
            }
        }

        /// <summary>
        /// 機器情報の表示情報を更新する
        /// </summary>
        /// <param name="deviceInfo">対象の機器情報</param>
        /// <history>
        ///     2016.01.13   新規作成
        ///     2016.01.14   機器名の更新を反映処理に変更
        ///                  DispValueには仕込んだ値を格納するように変更する
        /// </history>
        /// <remarks>
        /// 2017-09-06 Upd
        ///  表示情報のフォーマットの設定がないときは処理をしない(未初期化状態)
        /// </remarks>
        private void UpdateDispInfoWithDevice(ClsDeviceInfo deviceInfo)
        {
            // 機器情報から表示情報の取得
            ClsPropertyInfo propertyDispFormatInfo = deviceInfo.GetProperty("INFORMATIONFORMAT");

            // A device without an INFORMATIONFORMAT property is treated as not yet initialised,
            // and its display fields keep their current values.
            if (propertyDispFormatInfo == null)
            {
                // 未初期化状態ならなにもしない
                return;
            }

            #region "パーツパラメータの情報を取得する"
            // 処理結果情報
            ClsResult result = new ClsResult();

            // パーツパラメータ情報
            ClsPartsParameterModel partsParameter;

            // The format definition comes from the part parameters for the device's Type and
            // SubType. If they cannot be fetched, the display fields are left as they are.
            result = mDataController.GetPartsParameter(deviceInfo.Type, deviceInfo.SubType, out partsParameter);
            if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return;
            }
            #endregion

            // フォーマットを取得する
            ClsPartsParamDefInfo partsParamDefInfo = partsParameter.GetPartsParamDefInfoList().Find(s => s.Id == "INFORMATIONFORMAT");

            // フォーマットのそれぞれのパーツ情報名称を鍵情報で取得する
            foreach (var item in partsParamDefInfo.GetDispInfoConditions())
            {
                // Only ClsInformationDisp items are handled; other condition items are skipped.
                ClsInformationDisp dispInfo = item as ClsInformationDisp;

                // アイテムパラメータをキーとして処理を分ける
                if (dispInfo != null)
                {
                    // ItemParam decides which display field receives the text from
                    // GetDispInformationFormat. Values other than the four listed have no effect,
                    // and when several items share an ItemParam, the last one processed sets the
                    // field.
                    switch (dispInfo.PartInfo.ItemParam)
                    {
                        // 初期表示部に表示されるもの
                        case "INITIAL":
                            // DispValueに格納
                            deviceInfo.DispValue = GetDispInformationFormat(deviceInfo.DeviceKey, dispInfo);
                            break;

                        // SELECT時に表示されるもの
                        case "SELECT":

                            // DispSelectResultに格納
                            deviceInfo.DispSelectResult = GetDispInformationFormat(deviceInfo.DeviceKey, dispInfo);

                            break;

                        // CALC時に表示されるもの
                        case "CALC":

                            // DispCalcResultに格納
                            deviceInfo.DispCalcResult = GetDispInformationFormat(deviceInfo.DeviceKey, dispInfo);
                            break;

                        // Voltage drop text has its own field, kept apart from the CALC result.
                        case "VOLTAGEDROPCALC":

                            // DispVoltageDropResultに格納
                            deviceInfo.DispVoltageDropResult = GetDispInformationFormat(deviceInfo.DeviceKey, dispInfo);
                            break;


                    }
                }
            }
        }

        /// <summary>
        /// 機器名のプロパティ情報を更新する
        /// </summary>
        /// <param name="deviceInfo"></param>
        private void UpdateNameProperty(ClsDeviceInfo deviceInfo)
        {
            // Copies DispName into the NAME property and writes it back through UpdateProperty, so
            // the property follows the displayed name. A device without a NAME property is left
            // alone.
            ClsPropertyInfo propertyInfo = deviceInfo.GetProperty("NAME");
            if (propertyInfo == null) return;

            // プロパティ情報を更新する
            propertyInfo.Value = deviceInfo.DispName;
            deviceInfo.UpdateProperty(propertyInfo);
        }

        /// <summary>
        /// プロパティの表示名を取得する
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="propertyInfo">プロパティ情報</param>
        /// <returns>表示名</returns>
        private string GetPropertyDispName(ClsDeviceInfo deviceInfo, ClsPropertyInfo propertyInfo)
        {
            // An empty string is returned when the part parameters for the device cannot be
            // fetched. Otherwise the name comes from GetParameterItemName for the property's ID
            // and SubID.
            string dispName = string.Empty;

            // パーツパラメータ情報を取得する
            ClsResult result = new ClsResult();
            ClsPartsParameterModel partsParameterInfo;
            result = mDataController.GetPartsParameter(deviceInfo.Type, deviceInfo.SubType, out partsParameterInfo);
            if (result.Result != ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                return dispName;
            }

            // パーツパラメータ情報から指定の情報のプロパティ名称を取得する
            dispName = partsParameterInfo.GetParameterItemName(propertyInfo.ID, propertyInfo.SubID);

            return dispName;
        }

        #endregion

        #region "形状情報に接続した電流情報の更新処理"
        /// <summary>
        /// 形状情報に電流情報を更新する
        /// </summary>
        /// <param name="deviceInfo">接続先の機器情報</param>
        /// <param name="shortCircuitWithLineCurrent">相間短絡時の電流値</param>
        /// <history>
        ///     2016.09.15   新規作成
        /// </history>
        private void SetShortCircuitWithLineCurrent(ClsDeviceInfo deviceInfo, string shortCircuitWithLineCurrent)
        {
            // The device Type selects the cast. If the runtime class does not match that type, the
            // as-cast yields null and nothing is written, and any type outside these four is
            // ignored. The stored value is what MakeDispDataForCableCalculation prints as Ik2 for
            // cables.
            switch (deviceInfo.Type)
            {
                case E_DEVICE_TYPES.E_BREAKER:
                    ClsBreakerInfo breaker = deviceInfo as ClsBreakerInfo;
                    if (breaker == null) break;
                    breaker.ShortCircuitWithLine = shortCircuitWithLineCurrent;
                    break;

                case E_DEVICE_TYPES.E_COUPLING:
                    ClsCouplingInfo coupling = deviceInfo as ClsCouplingInfo;
                    if (coupling == null) break;
                    coupling.ShortCircuitWithLine = shortCircuitWithLineCurrent;
                    break;

                case E_DEVICE_TYPES.E_LV_CABLE:
                    ClsLVCableInfo cable = deviceInfo as ClsLVCableInfo;
                    if (cable == null) break;
                    cable.ShortCircuitWithLine = shortCircuitWithLineCurrent;
                    break;

                case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
                    ClsCondactorInfo condactor = deviceInfo as ClsCondactorInfo;
                    if (condactor != null)
                        condactor.ShortCircuitWithLine = shortCircuitWithLineCurrent;
                    break;

            }

        }

        /// <summary>
        /// 形状情報に電流情報を更新する
        /// </summary>
        /// <param name="deviceInfo">接続先の機器情報</param>
        /// <param name="shortCircuitWithNeutralCurrent">中性線短絡時の電流値</param>
        /// <history>
        ///     2016.09.15   新規作成
        /// </history>
        private void SetShortCircuitWithNeutralCurrent(ClsDeviceInfo deviceInfo, string shortCircuitWithNeutralCurrent)
        {
            // Uses the same dispatch as SetShortCircuitWithLineCurrent but writes
            // ShortCircuitWithNeutral, which the cable calculation label shows as Ik1.
            switch (deviceInfo.Type)
            {
                case E_DEVICE_TYPES.E_BREAKER:
                    ClsBreakerInfo breaker = deviceInfo as ClsBreakerInfo;
                    if (breaker == null) break;
                    breaker.ShortCircuitWithNeutral = shortCircuitWithNeutralCurrent;
                    break;

                case E_DEVICE_TYPES.E_COUPLING:
                    ClsCouplingInfo coupling = deviceInfo as ClsCouplingInfo;
                    if (coupling == null) break;
                    coupling.ShortCircuitWithNeutral = shortCircuitWithNeutralCurrent;
                    break;

                case E_DEVICE_TYPES.E_LV_CABLE:
                    ClsLVCableInfo cable = deviceInfo as ClsLVCableInfo;
                    if (cable == null) break;
                    cable.ShortCircuitWithNeutral = shortCircuitWithNeutralCurrent;
                    break;

                case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
                    ClsCondactorInfo condactor = deviceInfo as ClsCondactorInfo;
                    if (condactor != null)
                        condactor.ShortCircuitWithNeutral = shortCircuitWithNeutralCurrent;
                    break;

            }

        }

        /// <summary>
        /// 形状情報に電流情報を更新する
        /// </summary>
        /// <param name="deviceInfo">接続先の機器情報</param>
        /// <param name="groundFaultCurrent">故障時などの電流値</param>
        /// <history>
        ///     2016.09.15   新規作成
        /// </history>
        private void SetGroundFaultCurrent(ClsDeviceInfo deviceInfo, string groundFaultCurrent)
        {
            // Uses the same dispatch again for GroundFault, which cable calculation labels show as
            // Ik1(PE).
            switch (deviceInfo.Type)
            {
                case E_DEVICE_TYPES.E_BREAKER:
                    ClsBreakerInfo breaker = deviceInfo as ClsBreakerInfo;
                    if (breaker == null) break;
                    breaker.GroundFault = groundFaultCurrent;
                    break;

                case E_DEVICE_TYPES.E_COUPLING:
                    ClsCouplingInfo coupling = deviceInfo as ClsCouplingInfo;
                    if (coupling == null) break;
                    coupling.GroundFault = groundFaultCurrent;
                    break;

                case E_DEVICE_TYPES.E_LV_CABLE:
                    ClsLVCableInfo cable = deviceInfo as ClsLVCableInfo;
                    if (cable == null) break;
                    cable.GroundFault = groundFaultCurrent;
                    break;

                case E_DEVICE_TYPES.E_ZERO_IMPEDANCE_CONDUCTOR:
                    ClsCondactorInfo condactor = deviceInfo as ClsCondactorInfo;
                    if (condactor != null)
                        condactor.GroundFault = groundFaultCurrent;
                    break;

            }

        }
        #endregion

        #region "ケーブルの情報を更新する際に必要な関数"
        /// <summary>
        /// ケーブル機器の選定結果から表示情報作成処理
        /// </summary>
        /// <param name="lvcableInfo">接続先のケーブル機器情報</param>
        /// <param name="retDefVal">戻り値のデフォルト値</param>
        /// <returns>ケーブルの選定結果</returns>
        private string MakeDispDataForCableSelection(ClsLVCableInfo lvcableInfo, string retDefVal)
        {
            // retDefVal is returned when the part parameters cannot be fetched or the cable lacks
            // either conductor material property; in every other case the label is rebuilt from
            // DispName.
            string retVal = retDefVal;

            #region "パーツパラメータの情報を取得する"
            // パーツパラメータ
            ClsPartsParameterModel deviceParamInfo = null;

            // パーツ機器情報を取得する。
            ClsResult result = mDataController.GetPartsParameter(lvcableInfo.Type, lvcableInfo.SubType, out deviceParamInfo);
            #endregion

            if (result.Result == ClsResult.E_RESULT_CODE.E_RESULT_SUCCESS)
            {
                // Both material lookups search the full definition list of the cable's part
                // parameters.
                var paramDefInfoList = deviceParamInfo.GetPartsParamDefInfoList();

                ClsPropertyInfo materialsInfo = lvcableInfo.GetProperty("CONDUCTORMATERIALOFPHASE");
                ClsPropertyInfo materialsInfoOfNeutralCable = lvcableInfo.GetProperty("CONDUCTORMATERIALOFN");

                // The phase and neutral material properties must both exist before any label is
                // built.
                if (materialsInfo != null && materialsInfoOfNeutralCable != null)
                {
                    string stMaterial = string.Empty;
                    string stMaterialOfNeutralCable = string.Empty;


                    // The material text is the SelectCandidates of the definition whose ID and sub
                    // ID match the property and whose SetValue equals the cable's chosen material.
                    // With no such definition the text stays empty and the line ends in a bare
                    // space.
                    var stMaterialInfo = paramDefInfoList.FindAll(s =>
                                                                   s.Id.Equals(materialsInfo.ID) &&
                                                                   s.SubId.Equals(materialsInfo.SubID) &&
                                                                   s.SetValue.Equals(lvcableInfo.ConductorMaterialOfPhase));


                    // The neutral conductor's material text is resolved the same way from its own
                    // property.
                    var stNeutralCableInfo = paramDefInfoList.FindAll(s =>
                                                                       s.Id.Equals(materialsInfoOfNeutralCable.ID) &&
                                                                       s.SubId.Equals(materialsInfoOfNeutralCable.SubID) &&
                                                                       s.SetValue.Equals(lvcableInfo.ConductorMaterialOfNeutralCable));


                    if (stMaterialInfo.FirstOrDefault() != null)
                    {
                        stMaterial = stMaterialInfo.FirstOrDefault().SelectCandidates;
                    }

                    if (stNeutralCableInfo.FirstOrDefault() != null)
                    {
                        stMaterialOfNeutralCable = stNeutralCableInfo.FirstOrDefault().SelectCandidates;
                    }

                    // From here on, the label starts with DispName and retDefVal is no longer
                    // used.
                    retVal = lvcableInfo.DispName;

                    // 3P位相の処理
                    if (lvcableInfo.IsSectionAreaSelected && lvcableInfo.IsNeutralCableSelected)
                    {
                        // The phase and neutral lines appear only when both the section area and
                        // the neutral conductor have been selected. For example, DispName "C1",
                        // SectionArea 95, NumberOfWires 2 and material text "Cu" give "C1\nPh 95
                        // mm2×2 Cu".
                        retVal = retVal + "\n" + "Ph " + lvcableInfo.SectionArea + " mm2×" + lvcableInfo.NumberOfWires + " " + stMaterial;

                        // A neutral line is added only for a cable-type or busbar-type neutral; if
                        // HasNeutralCable is set but neither kind applies, no N line appears. The
                        // cable form shows section area and wire count, and the busbar form shows
                        // the busbar size.
                        if (lvcableInfo.HasNeutralCable)
                        {
                            if (lvcableInfo.IsCableOfNeutralCable)
                            {
                                // ケーブルの場合
                                retVal = retVal + "\n" + "N " + lvcableInfo.SectionAreaOfNeutralCable + " mm2×" + lvcableInfo.NumberOfWiresOfNeutralCable + " " + stMaterialOfNeutralCable;
                            }
                            else if (lvcableInfo.IsBusbarOfNeutralCable)
                            {
                                // 導体の場合
                                retVal = retVal + "\n" + "N " +lvcableInfo.BusbarSizeOfNeutralCable+ " " + stMaterialOfNeutralCable;
                            }
                        }

                        if (lvcableInfo.HasProtectiveEarthCable)
                        {
                            // The protective earth line repeats the phase section area, wire count
                            // and material after ProtectiveEarthCableName.
                            retVal = retVal + "\n" + lvcableInfo.ProtectiveEarthCableName + " " + lvcableInfo.SectionArea + " mm2×" + lvcableInfo.NumberOfWires + " " + stMaterial;
                        }
                    }
                    else
                    {
                        // Without both selections, DispName is followed by the text from
                        // GetNoSelectionStrings.
                        retVal = retVal + "\n" + GetNoSelectionStrings();
                    }

                    // Ik3 有り
                    if (lvcableInfo.HasIk3)
                    {
                        // The Ik3 line is appended whenever HasIk3 is set, whether or not the
                        // sizes were selected.
                        retVal = retVal + "\n" + "Ik3=" + lvcableInfo.ShortCircuit + "kA";
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// ケーブル機器の計算結果から表示情報作成処理
        /// </summary>
        /// <param name="lvcableInfo">接続先のケーブル機器情報</param>
        /// <param name="retDefVal">戻り値のデフォルト値</param>
        /// <returns>ケーブルの計算結果</returns>
        private string MakeDispDataForCableCalculation(ClsLVCableInfo lvcableInfo, string retDefVal)
        {
            string retVal = retDefVal;

            // The label always starts from DispName, so retDefVal never reaches the output.
            retVal = lvcableInfo.DispName;

            // Ik3 有り
            if (lvcableInfo.HasIk3)
            {
                // Each fault current gets its own line, in the fixed order Ik3, Ik2, Ik1, Ik1(PE),
                // and each is guarded by its Has flag. For example, HasIk3 and HasIk1 with
                // ShortCircuit 10 and ShortCircuitWithNeutral 5 give "C1\nIk3=10kA\nIk1=5kA".
                retVal = retVal + "\n" + "Ik3=" + lvcableInfo.ShortCircuit + "kA";
            }

            if (lvcableInfo.HasIk2)
            {
                // Ik2 shows ShortCircuitWithLine, the value stored by
                // SetShortCircuitWithLineCurrent.
                retVal = retVal + "\n" + "Ik2=" + lvcableInfo.ShortCircuitWithLine + "kA";
            }

            if (lvcableInfo.HasIk1)
            {
                retVal = retVal + "\n" + "Ik1=" + lvcableInfo.ShortCircuitWithNeutral + "kA";
            }

            if (lvcableInfo.HasIk1PE)
            {
                // Ik1(PE) shows GroundFault, as set by SetGroundFaultCurrent.
                retVal = retVal + "\n" + "Ik1(PE)=" + lvcableInfo.GroundFault + "kA";
            }
            return retVal;
        }

        /// <summary>
        /// 導体機器の選定結果から表示情報作成処理
        /// </summary>
        /// <param name="lvcableInfo"></param>
        /// <param name="retDefVal"></param>
        /// <returns></returns>
        private string MakeDispDataForBusbarSelection(ClsLVCableInfo lvcableInfo, string retDefVal)
        {
            string retVal = retDefVal;

            // Busbar labels use BusbarSize and show no material text. Both the busbar size and the
            // neutral must be selected for the size lines to appear.
            retVal = lvcableInfo.DispName;

            if (lvcableInfo.IsBusbarSizeSelected && lvcableInfo.IsNeutralCableSelected)
            {
                retVal = retVal + "\n" + "Ph " + lvcableInfo.BusbarSize;

                if (lvcableInfo.HasNeutralCable)
                {
                    if (lvcableInfo.IsCableOfNeutralCable)
                    {
                        // ケーブルの場合
                        retVal = retVal + "\n" + "N " + lvcableInfo.SectionAreaOfNeutralCable + " mm2×" + lvcableInfo.NumberOfWiresOfNeutralCable;
                    }
                    else if (lvcableInfo.IsBusbarOfNeutralCable)
                    {
                        // 導体の場合
                        retVal = retVal + "\n" + "N " + lvcableInfo.BusbarSizeOfNeutralCable;
                    }
                }

                if (lvcableInfo.HasProtectiveEarthCable)
                {
                    // The protective earth line repeats the phase BusbarSize after the earth
                    // conductor's name.
                    retVal = retVal + "\n" + lvcableInfo.ProtectiveEarthCableName + " " + lvcableInfo.BusbarSize;
                }
            }
            else
            {
                // Without both selections, the label is DispName plus the no-selection text.
                retVal = retVal + "\n" + GetNoSelectionStrings();
            }

            return retVal;
        }

        /// <summary>
        /// 導体機器の計算結果から表示情報作成処理
        /// </summary>
        /// <param name="lvcableInfo"></param>
        /// <param name="retDefVal"></param>
        /// <returns></returns>
        private string MakeDispDataForBusbarCalculation(ClsLVCableInfo lvcableInfo, string retDefVal)
        {
            string retVal = retDefVal;

            // Produces the same text as MakeDispDataForBusbarSelection, line for line; this
            // calculation label carries no fault current lines.
            retVal = lvcableInfo.DispName;

            if (lvcableInfo.IsBusbarSizeSelected && lvcableInfo.IsNeutralCableSelected)
            {
                retVal = retVal + "\n" + "Ph " + lvcableInfo.BusbarSize;

                if (lvcableInfo.HasNeutralCable)
                {
                    if (lvcableInfo.IsCableOfNeutralCable)
                    {
                        // ケーブルの場合
                        retVal = retVal + "\n" + "N " + lvcableInfo.SectionAreaOfNeutralCable + " mm2×" + lvcableInfo.NumberOfWiresOfNeutralCable;
                    }
                    else if (lvcableInfo.IsBusbarOfNeutralCable)
                    {
                        // 導体の場合
                        retVal = retVal + "\n" + "N " + lvcableInfo.BusbarSizeOfNeutralCable;
                    }
                }

                if (lvcableInfo.HasProtectiveEarthCable)
                {
                    retVal = retVal + "\n" + lvcableInfo.ProtectiveEarthCableName + " " + lvcableInfo.BusbarSize;
                }
            }
            else
            {
                retVal = retVal + "\n" + GetNoSelectionStrings();
            }
            // 戻り値の作成
            return retVal;
        }

        /// <summary>
        /// 導体機器(BUSDUCT)の選定結果から表示情報作成処理
        /// </summary>
        /// <param name="lvcableInfo"></param>
        /// <param name="retDefVal"></param>
        /// <returns></returns>
        private string MakeDispDataForBusductSelection(ClsLVCableInfo lvcableInfo, string retDefVal)
        {
            string retVal = retDefVal;

            // Busduct labels need both the busduct size and the neutral to be selected.
            retVal = lvcableInfo.DispName;

            if (lvcableInfo.IsBusductSizeSelected && lvcableInfo.IsNeutralCableSelected)
            {
                // The rated current line comes before the phase line and has a fixed " A" unit
                // suffix. For example, DispName "D1", RatedCurrent 800 and BusductSize "S" give
                // "D1\n800 A\nPh S".
                retVal += "\n" + lvcableInfo.RatedCurrent + " A";
                retVal = retVal + "\n" + "Ph " + lvcableInfo.BusductSize;

                // The neutral line follows the same cable or busbar choice as the other labels;
                // busduct labels have no protective earth line.
                if (lvcableInfo.HasNeutralCable)
                {
                    if (lvcableInfo.IsCableOfNeutralCable)
                    {
                        // ケーブルの場合
                        retVal = retVal + "\n" + "N " + lvcableInfo.SectionAreaOfNeutralCable + " mm2×" + lvcableInfo.NumberOfWiresOfNeutralCable;
                    }
                    else if (lvcableInfo.IsBusbarOfNeutralCable)
                    {
                        // 導体の場合
                        retVal = retVal + "\n" + "N " + lvcableInfo.BusbarSizeOfNeutralCable;
                    }
                }
            }
            else
            {
                // Without both selections, DispName is followed by the no-selection text.
                retVal = retVal + "\n" + GetNoSelectionStrings();
            }
            return retVal;
        }
        /// <summary>
        /// 導体機器(BUSDUCT)の計算結果から表示情報作成処理
        /// </summary>
        /// <param name="lvcableInfo"></param>
        /// <param name="retDefVal"></param>
        /// <returns></returns>
        private string MakeDispDataForBusductCalculation(ClsLVCableInfo lvcableInfo, string retDefVal)
        {
            string retVal = retDefVal;

            // Produces the same output as MakeDispDataForBusductSelection.
            retVal = lvcableInfo.DispName;

            if (lvcableInfo.IsBusductSizeSelected && lvcableInfo.IsNeutralCableSelected)
            {
                // Same layout as the selection label: the rated current line in amperes, then the
                // phase size line.
                retVal += "\n" + lvcableInfo.RatedCurrent + " A";
                retVal = retVal + "\n" + "Ph " + lvcableInfo.BusductSize;

                if (lvcableInfo.HasNeutralCable)
                {
                    if (lvcableInfo.IsCableOfNeutralCable)
                    {
                        // ケーブルの場合
                        retVal = retVal + "\n" + "N " + lvcableInfo.SectionAreaOfNeutralCable + " mm2×" + lvcableInfo.NumberOfWiresOfNeutralCable;
                    }
                    else if (lvcableInfo.IsBusbarOfNeutralCable)
                    {
                        // 導体の場合
                        retVal = retVal + "\n" + "N " + lvcableInfo.BusbarSizeOfNeutralCable;
                    }
                }
            }
            else
            {
                retVal = retVal + "\n" + GetNoSelectionStrings();
            }
            // 戻り値の作成
            return retVal;
        }
        #endregion

        #endregion
    }
}
