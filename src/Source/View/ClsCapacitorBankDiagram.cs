using System.Collections.Generic;

namespace TelroVia.Source.View
{
    // <summary>
    // コンデンサバンク描画クラス
    // </summary>
    // <remarks>
    // 一般負荷と同じく導体の下に付く終端のモジュールなので、端子と接続の判定は一般負荷のものを使う。
    // </remarks>
    public class ClsCapacitorBankDiagram : ClsGeneralLoadDiagram
    {
        // <summary>
        // コンストラクタ
        // </summary>
        public ClsCapacitorBankDiagram()
        {
            ModuleType = E_MODULE_TYPES.E_CAPACITOR_BANK;
        }

        // <summary>
        // コンストラクタ
        // </summary>
        // <param name="moduleKey">モジュールキー</param>
        // <param name="devices">デバイスリスト</param>
        public ClsCapacitorBankDiagram(string moduleKey, List<ClsDeviceDiagram> devices) : base(moduleKey, devices)
        {
            ModuleType = E_MODULE_TYPES.E_CAPACITOR_BANK;
        }
    }
}
