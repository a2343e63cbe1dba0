/*
 * Keeps a motor module's device list in step with its start method. Setting StartSystem stores the
 * value and then rewrites Devices. The inverter code swaps the LV cable just ahead of the first
 * motor for an input inverter cable, an inverter and an output inverter cable. The other two codes
 * remove those devices and put one plain LV cable back ahead of the last motor. Both rewrites
 * renumber Priority from list position, and the converting constructor copies another module's
 * data into a motor-typed instance.
 */
using System;
using System.Collections.Generic;

namespace TelroVia
{
    /// <summary>
    /// モータモジュール情報クラス<br/>
    /// Ver 1.1ﾘﾘｰｽを参考に作成
    /// </summary>
    [Serializable()]
    class ClsMotorModuleInfo : ClsModuleInfo
    {
        /// <summary>
        /// 起動方式プロパティ
        /// </summary>
        /// <remarks>起動方式が変更された場合は、
        /// 機器構成にインバータ及びインバータ用ケーブルを
        /// 追加または削除する</remarks>
        public virtual string StartSystem
        {
            // The value is stored before the transform runs because
            // TransformMotorModuleByStartSystem switches on the StartSystem getter, not on the
            // incoming value.
            set
            {
                //値の保持
                mStartSystem = value;

                //モータモジュールの変換
                TransformMotorModuleByStartSystem();
            }
            get { return mStartSystem; }
        }

        /// <summary>
        /// 起動方式の値
        /// </summary>
        /// <remarks>起動方式を直接変更することを防ぐ。
        /// 変更時は必ず StartSystemプロパティを介して変更する</remarks>
        private string mStartSystem = string.Empty;

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public ClsMotorModuleInfo()
            :base(E_MODULE_TYPES.E_MOTOR, "") { }

        /// <summary>
        /// ClsModuleInfoから型変換するコンストラクタ
        /// </summary>
        /// <param name="info">型変換するモジュール情報</param>
        public ClsMotorModuleInfo(ClsModuleInfo info)
            :base(E_MODULE_TYPES.E_MOTOR, "")
        {
            //情報の複製
            info.CopyTo(this);
            // No is assigned after CopyTo, so the new object ends with info's No whatever CopyTo
            // wrote there.
            this.No = info.No;
        }

        #region 機器構成変更

        /// <summary>
        /// 機器構成を起動方式により変換する
        /// </summary>
        /// <remarks>機器構成にインバータを追加または
        /// 機器構成からインバータを削除する</remarks>
        private void TransformMotorModuleByStartSystem()
        {
            // Only "0", "1" and "2" change the device list; any other string, including the
            // initial empty one, leaves Devices untouched.
            switch (StartSystem)
            {
                case "0":   // ダイレクト
                case "1":   // Y-Δ
                    SetMotorComponentWithoutInverter();
                    break;

                case "2":   // インバータ
                    SetMotorComponentWithInverter();
                    break;
            }
        }

        /// <summary>
        /// インバータを含んだ機器構成とする
        /// </summary>
        /// <remarks>機器構成にインバータがない場合は、
        /// インバータを追加する</remarks>
        private void SetMotorComponentWithInverter()
        {
            //インバータがあるかどうか確認する
            if (GetDevices(E_DEVICE_TYPES.E_INVERTER).Count > 0)
            {
                return;
            }

            // index becomes the slot just before the first motor. It stays -1 when there is no
            // motor, and a motor at position 0 also gives -1, so the check below returns without
            // change in both cases.
            int index = -1;
            //機器リストからモータを見つけ、LVケーブルを見つける
            for (int i = 0; i < Devices.Count; i++ )
            {
                // モータを見つける
                if (Devices[ i ].Type == E_DEVICE_TYPES.E_MOTOR)
                {
                    index = i - 1;
                    break;
                }
            }

            if (-1 == index)
            {
                // モータが見つからない
                return;
            }

            if (Devices[index].Type != E_DEVICE_TYPES.E_LV_CABLE)
            {
                //間にケーブルがないのはおかしい
                return;
            }

            //LVケーブルをインバータケーブルで置き換える
            Devices.RemoveAt(index);

            //インバータ用LVケーブルを挿入
            ClsInvCableInfo inLvCable =
                new ClsInvCableInfo(this, C_SHAPE_INV_CABLE);
            inLvCable.SubType = "INPUT";
            // Example: in [A, LV, Motor] the motor is at 2, so index is 1. Removing LV and
            // inserting at 1, 2 and 3 gives [A, InCable INPUT, Inverter, InCable OUTPUT, Motor].
            Devices.Insert(index, inLvCable);
            index++;

            //機器リストにインバータを追加
            Devices.Insert(index,
                new ClsInverterInfo(this, C_SHAPE_INVERTER));
            index++;

            //機器リストに出力側LVケーブルを追加
            ClsInvCableInfo outLvCable =
                new ClsInvCableInfo(this, C_SHAPE_INV_CABLE);
            outLvCable.SubType = "OUTPUT";
            Devices.Insert(index, outLvCable);

            //優先度
            for (int i = 0; i < Devices.Count; i++)
            {
                // Priority is rewritten as position plus one so it follows the new order; in the
                // example the five entries get 1 to 5.
                Devices[i].Priority = i + 1;
            }

        }
        /// <summary>
        /// インバータを含まない機器構成とする
        /// </summary>
        /// <remarks>機器構成にインバータがある場合は、
        /// インバータを削除する</remarks>
        private void SetMotorComponentWithoutInverter()
        {
            //インバータがなければ終了
            if(GetDevices(E_DEVICE_TYPES.E_INVERTER).Count == 0)
            {
                return;
            }

            //インバータ及びインバータケーブルを削除
            //まずインバータを削除
            foreach (ClsDeviceInfo info in GetDevices(E_DEVICE_TYPES.E_INVERTER))
            {
                // RemoveAll drops every entry sharing the inverter's DeviceKey, not just that one
                // instance.
                Devices.RemoveAll(
                    rec => rec.DeviceKey == info.DeviceKey);
            }
            //そしてインバータケーブルを削除
            foreach (ClsDeviceInfo info in GetDevices(E_DEVICE_TYPES.E_INV_CABLE))
            {
                Devices.RemoveAll(
                    rec => rec.DeviceKey == info.DeviceKey);
            }

            //LVケーブルを再設定
            for (int i = Devices.Count - 1; i >= 0; i--)
            {
                // Scanning from the end picks the last motor, and Insert at i puts the cable
                // directly before it. For example, [A, Motor] left after the removals becomes [A,
                // LV, Motor], which restores the layout the inverter path replaced.
                if (Devices[i].Type == E_DEVICE_TYPES.E_MOTOR)
                {//逆順じゃないと・・・

                    //モータのすぐ右にLVケーブルを挿入
                    ClsLVCableInfo lvCable =
                        new ClsLVCableInfo(this, C_SHAPE_LV_CABLE3P);

                    Devices.Insert(i, lvCable);

                    // Breaking here keeps it to one new cable even when several motors are listed.
                    break;
                }
            }

            //優先度
            for (int i = 0; i < Devices.Count; i++)
            {
                Devices[i].Priority = i + 1;
            }
        }

        #endregion
    }
}
