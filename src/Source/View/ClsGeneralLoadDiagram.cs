/*
 * Draws a general load module: stacked devices, a title label at an angle of 90, a status icon box
 * and a single module-in terminal centred on the top edge. The module therefore only receives
 * connections. GetConnectableTerminals yields candidates only when the other module is a
 * conductor. It then filters them through each terminal's own acceptance check.
 */
using System.Collections.Generic;

namespace TelroVia.Source.View
{
    // <summary>
    // 一般負荷描画クラス
    // </summary>
    public class ClsGeneralLoadDiagram : ClsModuleDiagram
    {
        // <summary>
        // コンストラクタ
        // </summary>
        // <remarks>
        // ClsModuleBaseと異なりHashtableでの設定を行わない。
        // 必要な場合はプロパティから呼ぶ。
        // </remarks>
        public ClsGeneralLoadDiagram() {
            // 初期化処理呼び出し
            Initialize();
            // The base constructor leaves ModuleType at E_NONE, so the general load type is
            // assigned here.
            ModuleType = E_MODULE_TYPES.E_GENERAL_LOAD;
        }

        // <summary>
        // コンストラクタ
        // </summary>
        // <param name="moduleKey">モジュールキー</param>
        // <param name="devices">デバイスリスト</param>
        // <remarks>
        // ClsModuleBaseと異なりHashtableでの設定を行わない。
        // 必要な場合はプロパティから呼ぶ。
        // </remarks>
        public ClsGeneralLoadDiagram(string moduleKey,
                                     List<ClsDeviceDiagram> devices)
            : base(moduleKey, E_MODULE_TYPES.E_GENERAL_LOAD)
        {
            // デバイスの追加
            foreach (ClsDeviceDiagram device in devices)
            {
                // Devices are added before Initialize, so the terminal's x position of Width/2
                // uses the width of the widest device rather than the default 50.
                AddDevice(device);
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
            // Only a conductor yields candidates, and then only the module-in terminal; every
            // other module type gets an empty list.
            if (moduleType == E_MODULE_TYPES.E_CONDUCTOR)
            {
                targetTerminals = ConnectionTerminals.FindAll(value => (value.Type == ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN));
            }

            // 接続可能端子から戻り値を設定
            foreach (ClsConnectionTerminal terminal in targetTerminals)
            {
                // Whether the terminal accepts the source terminal is decided by the terminal
                // itself.
                if (terminal.IsConnectableTerminal(tarTerminal))
                {
                    connectableTerminals.Add(terminal);
                }
            }

            // The returned list is always new, never the module's own terminal list.
            return connectableTerminals;
        }

        // <summary>
        // 初期化
        // </summary>
        private void Initialize()
        {
            // ラベルを作る
            Items.Add(CreateTitleLabel(-41f, 35f, 80f, 16f, 90f));

            // アイコンボックスを作る
            Items.Add(CreateStateIconBox(-8f, -20f));

            // 端子を生成
            ConnectionTerminals.Add(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN, Width / 2f, 0f));
        }
    }
}
