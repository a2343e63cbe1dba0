/*
 * Builds the busbar module from a title label above the bar, a state icon box to its left, and a
 * row of connection terminals along its centre line. Connection queries ignore the module type and
 * ask each terminal whether it can pair with the given terminal. The parameterless constructor
 * runs Initialize before setting ModuleType, because the base initialization resets that value.
 * The keyed constructor adds its devices first and then calls Initialize. Terminal positions come
 * from the Width and Height the module has when Initialize runs.
 */
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using System.Collections.Generic;

namespace TelroVia.Source.View
{
    // <summary>
    // 導体(母線)描画クラス
    // </summary>
    public class ClsConductorDiagram : ClsModuleDiagram
    {
        // 母線上の端子の間隔
        private const float C_TERMINAL_PITCH = 10f;

        // <summary>
        // コンストラクタ
        // </summary>
        public ClsConductorDiagram()
        {
            // 初期化処理呼び出し
            Initialize();
            // 基底の Initialize が E_NONE にするので、その後に設定する
            ModuleType = E_MODULE_TYPES.E_CONDUCTOR;
        }

        // <summary>
        // コンストラクタ
        // </summary>
        // <param name="moduleKey">モジュールキー</param>
        // <param name="devices">デバイスリスト</param>
        public ClsConductorDiagram(string moduleKey, List<ClsDeviceDiagram> devices) : base(moduleKey, E_MODULE_TYPES.E_CONDUCTOR)
        {
            // デバイスの追加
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
            // 母線はどのモジュールの端子とも接続し得る。可否は端子ごとの判定に任せる
            List<ClsConnectionTerminal> connectableTerminals = new List<ClsConnectionTerminal>();
            // moduleType is not read. The result depends only on terminal types and on whether
            // each busbar terminal already has a connected module key.
            foreach (ClsConnectionTerminal terminal in ConnectionTerminals)
            {
                if (terminal.IsConnectableTerminal(tarTerminal))
                {
                    connectableTerminals.Add(terminal);
                }
            }

            // When nothing matches, the list is empty rather than null.
            return connectableTerminals;
        }

        // <summary>
        // 初期化
        // </summary>
        private void Initialize()
        {
            // タイトルラベルを母線の上に作る
            DiagramItem titleLabel = CreateTitleLabel(0f, -18f, 120f, 16f, 0f);
            titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            titleLabel.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            Items.Add(titleLabel);

            // アイコンボックスを母線の左に作る
            Items.Add(CreateStateIconBox(-20f, Height / 2f - 8f));

            // 端子を母線の中心線上に作る。両端はカップリング用のコネクタ(左端が入力、右端が出力)。
            // その間には一定間隔で、上流モジュールの出力を受ける入力端子と下流モジュールの入力へ出す
            // 出力端子を同じ位置に並べる。端子の種類が接続情報の種類(入力は上流側 E_S_IN、出力は
            // 下流側 E_S_OUT)になるので、母線から上流の電源へ戻る経路はできない
            ConnectionTerminals.Add(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_IN, 0f, Height / 2f));
            // For a width of 400, pairs are placed at x = 10, 20 … 390. The 0.01 margin keeps an x
            // that rounding leaves just below Width from adding a pair on top of the right-hand
            // connector.
            for (float x = C_TERMINAL_PITCH; x < Width - 0.01f; x += C_TERMINAL_PITCH)
            {
                ConnectionTerminals.Add(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_IN, x, Height / 2f));
                // The input and output terminals share one position. IsConnectableTerminal picks
                // between them according to the other end's type: an output meets an input, and an
                // input meets an output.
                ConnectionTerminals.Add(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_MODULE_OUT, x, Height / 2f));
            }
            ConnectionTerminals.Add(new ClsConnectionTerminal(ClsConnectionTerminal.E_TERMINAL_TYPE.E_CONNECTOR_OUT, Width, Height / 2f));
        }
    }
}
