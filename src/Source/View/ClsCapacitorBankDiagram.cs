using System.Collections.Generic;

namespace TelroVia.Source.View
{
    // <summary>
    // コンデンサバンク描画クラス
    // </summary>
    public class ClsCapacitorBankDiagram : ClsModuleDiagram
    {
        // <summary>
        // コンストラクタ
        // </summary>
        public ClsCapacitorBankDiagram()
        {
            // 初期化処理呼び出し
            Initialize();
            // 基底の Initialize が E_NONE にするので、その後に設定する
            ModuleType = E_MODULE_TYPES.E_CAPACITOR_BANK;
        }

        // <summary>
        // コンストラクタ
        // </summary>
        // <param name="moduleKey">モジュールキー</param>
        // <param name="devices">デバイスリスト</param>
        public ClsCapacitorBankDiagram(string moduleKey, List<ClsDeviceDiagram> devices) : base(moduleKey, E_MODULE_TYPES.E_CAPACITOR_BANK)
        {
            // デバイスの追加(上から順に積む)
            foreach (ClsDeviceDiagram device in devices)
            {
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
            List<ClsConnectionTerminal> connectableTerminals = new List<ClsConnectionTerminal>();

            // 導体とだけ、上端の入力端子で接続する
            List<ClsConnectionTerminal> targetTerminals = new List<ClsConnectionTerminal>();
            if (moduleType == E_MODULE_TYPES.E_CONDUCTOR)
            {
                targetTerminals = ConnectionTerminals.FindAll(value => (value.Type == ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN));
            }

            foreach (ClsConnectionTerminal terminal in targetTerminals)
            {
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
        private void Initialize()
        {
            // ラベルを作る
            Items.Add(CreateTitleLabel(-41f, 35f, 80f, 16f, 90f));

            // アイコンボックスを作る
            Items.Add(CreateStateIconBox(-8f, -20f));

            // 端子を生成(上端中央の入力)
            ConnectionTerminals.Add(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN, Width / 2f, 0f));
        }
    }
}
