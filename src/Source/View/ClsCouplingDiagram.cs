/*
 * Draws a coupling module with a status icon, a right-aligned title label, and two connector
 * terminals at mid-height on the left and right edges. The terminals are created by Initialize
 * from the module's Width and Height at the moment it runs. GetConnectableTerminals first narrows
 * the terminal list by the type of the other module. It then lets each remaining terminal decide
 * whether it accepts the source terminal.
 */
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using System.Collections.Generic;

namespace TelroVia.Source.View
{
    // <summary>
    // カップリング描画クラス
    // </summary>
    public class ClsCouplingDiagram : ClsModuleDiagram
    {
        // <summary>
        // コンストラクタ
        // </summary>
        // <remarks>ClsModuleBaseと異なりHashtableでの設定を行わない。必要な場合はプロパティから呼ぶ。</remarks>
        public ClsCouplingDiagram()
        {
            // 初期化処理呼び出し
            Initialize();
            // The base constructor resets ModuleType to E_NONE, so the coupling type is assigned
            // after Initialize.
            ModuleType = E_MODULE_TYPES.E_COUPLING;
        }

        // <summary>
        // コンストラクタ
        // </summary>
        // <param name="moduleKey">モジュールキー</param>
        // <param name="devices">デバイスリスト</param>
        // <remarks>ClsModuleBaseと異なりHashtableでの設定を行わない。必要な場合はプロパティから呼ぶ。</remarks>
        public ClsCouplingDiagram(string moduleKey, List<ClsDeviceDiagram> devices) : base(moduleKey, E_MODULE_TYPES.E_COUPLING)
        {
            // デバイスの追加
            foreach (ClsDeviceDiagram device in devices)
            {
                AddDevice(device);
                break;
            }
            // コンストラクタ初期化処理呼び出し
            Initialize();
        }

        // <summary>
        // 接続可能な端子リストを取得
        // </summary>
        // <param name="moduleType">モジュールタイプ</param>
        // <param name="tarTerminal">接続元端子</param>
        // <returns>接続可能な端子リスト</returns>
        public override List<ClsConnectionTerminal> GetConnectableTerminals(E_MODULE_TYPES moduleType,
                                                                            ClsConnectionTerminal tarTerminal)
        {
            // 戻り値
            List<ClsConnectionTerminal> connectableTerminals = new List<ClsConnectionTerminal>();

            // 指定したモジュールタイプからIN OUT端子を絞り込む
            List<ClsConnectionTerminal> targetTerminals = new List<ClsConnectionTerminal>();
            // Against a conductor or another coupling, only CONNECTOR_IN and CONNECTOR_OUT
            // terminals are candidates; for any other module type, every terminal is.
            if ((moduleType == E_MODULE_TYPES.E_CONDUCTOR) || (moduleType == E_MODULE_TYPES.E_COUPLING))
            {
                targetTerminals = ConnectionTerminals.FindAll(value => (value.Type == ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_IN) ||
                                                                       (value.Type == ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_OUT));
            }
            else
            {
                // This uses the module's own terminal list rather than a copy; the loop below only
                // reads it.
                targetTerminals = ConnectionTerminals;
            }

            // 接続可能端子から戻り値を設定
            foreach (ClsConnectionTerminal terminal in targetTerminals)
            {
                // Each candidate decides for itself whether it accepts tarTerminal; the result is
                // a new list, empty when none accepts.
                if (terminal.IsConnectableTerminal(tarTerminal))
                {
                    connectableTerminals.Add(terminal);
                }
            }

            return connectableTerminals;
        }

        // <summary>
        // 初期化
        // </summary>
        protected void Initialize()
        {
            // ステータスラベルを生成
            Items.Add(CreateStateImage(-8f, -16f, C_MODULE_ICON_TAG));
            // タイトルラベルを設定
            DiagramItem titleLabel = CreateTitleLabel(8f, -9f, 42f, 16f, 0f);
            titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            // The icon and the label are not ClsDeviceDiagram items, so AddDevice ignores them
            // when stacking devices; later they are found by their tags.
            Items.Add(titleLabel);

            // 端子を生成
            ConnectionTerminals.Add(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_IN, 0f, Height / 2f));
            // With the base default size of 50 by 50, the IN terminal sits at (0, 25) and the OUT
            // terminal at (50, 25).
            ConnectionTerminals.Add(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_OUT, Width, Height / 2f));
        }
    }
}
