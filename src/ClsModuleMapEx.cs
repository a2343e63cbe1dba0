/*
 * Adds supply-tracing queries on top of ClsModuleMap's module list. The constructor adopts the
 * list returned by the given map's GetModules, or an empty list for null. Most queries start from
 * a device, ask it for routes toward supply devices via GetSrcDevicesRoutes, and treat the last
 * device of each route as the supplier; routes passing a coupling device are skipped, grouped, or
 * ranked by their coupling count, depending on the query. Other queries scan the module list for
 * supply and generator modules and pick the largest capacity, breaking ties by position in a
 * conductor's source list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroVia {
    /// <summary>
    /// SLDデータ情報クラス
    /// </summary>
    public class ClsModuleMapEx : ClsModuleMap {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="map">SLDデータ情報</param>
        public ClsModuleMapEx(ClsModuleMap map) {
            if (map != null) {
                // mModuleList is whatever GetModules returns; no copy is made here.
                mModuleList = map.GetModules();
            } else {
                // A null map yields an empty list so later FindAll scans need no null check.
                mModuleList = new List<ClsModuleInfo>();
            }
        }

        /// <summary>
        /// SLD上でベースとなる供給側モジュールを取得する
        /// </summary>
        /// <returns>ベースとなる供給側モジュール、供給側モジュールが存在しない場合はnull</returns>
        public ClsModuleInfo GetBaseMvSupplyModule() {
            // Only medium-voltage supply modules are candidates, ranked by their transformer
            // capacity.
            return GetLargestCapacitySupplyModule(new List<E_MODULE_TYPES>
                { E_MODULE_TYPES.E_MV_SUPPLY });
        }

        /// <summary>
        /// Same selection as GetBaseMvSupplyModule but among generator modules only, ranked by
        /// generator capacity.
        /// </summary>
        public ClsModuleInfo GetBaseGeneratorModule() {
            return GetLargestCapacitySupplyModule(new List<E_MODULE_TYPES>
                { E_MODULE_TYPES.E_GENERATOR });
        }

        /// <summary>
        /// Supply and generator modules compete together, so a generator larger than every
        /// transformer is chosen.
        /// </summary>
        public ClsModuleInfo GetBaseSupplyModule() {
            return GetLargestCapacitySupplyModule(new List<E_MODULE_TYPES>
                { E_MODULE_TYPES.E_MV_SUPPLY, E_MODULE_TYPES.E_GENERATOR });
        }

        /// <summary>
        /// 対象機器（母線）の供給電流の合計（連系盤を経由しないルート）
        /// </summary>
        /// <param name="targetDevice">対象母線機器</param>
        /// <returns>供給電流の合計</returns>
        public decimal GetTotalSupplyCurrentInArea( ClsDeviceInfo targetDevice ) {
            // The sum stays 0 for null input or when every route crosses a coupling.
            decimal ret_current = 0;

            var devicesRoutes = new List< List< ClsDeviceInfo > >();

            if( targetDevice == null ) {
                return ret_current;
            }

            // Routes end at a transformer or generator; that endpoint is what gets summed.
            devicesRoutes.AddRange( targetDevice.GetSrcDevicesRoutes(
                new List< E_DEVICE_TYPES >{ E_DEVICE_TYPES.E_TRANSFORMER
                    , E_DEVICE_TYPES.E_GENERATOR } ) );
            foreach( var devices in devicesRoutes ) {
                // 連系盤を経由するルートはスキップ
                if( 0 < devices.Count( value => value.Type == E_DEVICE_TYPES.E_COUPLING ) ) {
                    continue;
                }

                // The last element is the supplier; each coupling-free route adds its endpoint
                // once, so one supplier reached by two such routes is counted twice.
                var device = devices.LastOrDefault();
                if( device == null ) continue;

                // Generators add rated current and transformers add secondary rated current, both
                // through ClsCalculation.ToDecimal; e.g. a 100 generator route and a 200
                // transformer route give 300.
                switch( device.Type ) {
                case E_DEVICE_TYPES.E_GENERATOR:
                    var gen = device as ClsGeneratorInfo;
                    ret_current += ClsCalculation.ToDecimal( gen.RatedCurrent );
                    break;
                case E_DEVICE_TYPES.E_TRANSFORMER:
                    var trans = device as ClsTransformerInfo;
                    ret_current += ClsCalculation.ToDecimal( trans.SecondaryRatedCurrent );
                    break;
                // 供給側は上記の2種類のみ存在
                }
            }

            return ret_current;
        }

        /// <summary>
        /// 対象モジュール（区画）の供給電流の合計（連系盤を経由しないルート）
        /// </summary>
        /// <param name="targetModule">対象母線機器</param>
        /// <returns>供給電流の合計</returns>
        public decimal GetTotalSupplyCurrentInArea( ClsModuleInfo targetModule ) {
            decimal totalSupplyCurrent = 0;

            if( targetModule == null )
                return totalSupplyCurrent;

            // モジュールから対象となる母線を取得する
            var targetBusbar = targetModule.GetFirstDevice();
            // The module's first device is treated as its busbar; a module without devices gives
            // 0.
            if( targetBusbar != null ) {
                totalSupplyCurrent = this.GetTotalSupplyCurrentInArea( targetBusbar );
            }

            return totalSupplyCurrent;
        }

        /// <summary>
        /// 対象機器（母線）の供給側を連系盤で区切りながら取得する
        /// </summary>
        /// <param name="targetDevice">対象母線機器</param>
        /// <returns>対象機器に連なる供給側情報</returns>
        public List< ClsDeviceInfo > GetPrimarySupplyInAreas( ClsDeviceInfo targetDevice ) {
            var ret = new List< ClsDeviceInfo >();

            if( targetDevice == null ) {
                return ret;
            }

            var devicesRoutes = targetDevice.GetSrcDevicesRoutes(
                new List< E_DEVICE_TYPES > { E_DEVICE_TYPES.E_TRANSFORMER
                    , E_DEVICE_TYPES.E_GENERATOR } );

            // Collects each distinct coupling in order of first appearance, with each route's
            // couplings reversed so those nearest the supply end come first.
            var couplingList = new List<ClsDeviceInfo>();
            foreach( var devices in devicesRoutes ) {

                var list = devices.FindAll( value => value.Type == E_DEVICE_TYPES.E_COUPLING );
                list.Reverse();
                foreach( var device in list ) {
                    if( ! couplingList.Contains( device ) ) {
                        couplingList.Add( device );
                    }
                }
            }

            // For each coupling, every route through it (matched by DeviceKey) contributes one
            // supplier, the endpoint of the first such route, and all of them are removed, so a
            // route crossing two couplings is only used by whichever coupling comes first.
            foreach( var coupling in couplingList ) {
                var hitRoutes = devicesRoutes.FindAll( route =>
                    route.Exists( value => value.DeviceKey == coupling.DeviceKey ) );

                if( 0 < hitRoutes.Count ) {
                    ret.Add( hitRoutes.FirstOrDefault().LastOrDefault() );
                    foreach( var route in hitRoutes ) {
                        devicesRoutes.Remove( route );
                    }
                }
            }

            // Leftover routes crossed no coupling; again only the first one's endpoint is added,
            // so the result holds at most one supplier per coupling plus one.
            if( 0 < devicesRoutes.Count ) {
                ret.Add( devicesRoutes.FirstOrDefault().LastOrDefault() );
            }

            return ret;
        }
        
        /// <summary>
        /// 対象機器から供給設備を辿る。主幹用で使用
        /// この時点で指定した母線の指定したルートは必ず主幹のルートと思われるが、
        /// 念の為に連系盤数が同じルートが複数あれば返す
        /// 主幹ルートの連系盤数よりも多いルートは無い前提で処理
        /// </summary>
        /// <param name="targetDevice">対象母線機器</param>
        /// <returns>対象機器から主幹供給装置までのルート</returns>
        public List< List< ClsDeviceInfo > > GetMainSupplyRoutes( 
                ClsDeviceInfo targetDevice ) {
            var ret = new List<List<ClsDeviceInfo>>();
            var devicesRoutes = new List< List< ClsDeviceInfo > >();

            if( targetDevice == null ) {
                return ret;
            }

            // Unlike the other queries, routes here end at E_SOURCE or generator devices rather
            // than transformers.
            devicesRoutes.AddRange( targetDevice.GetSrcDevicesRoutes( 
                new List< E_DEVICE_TYPES > { E_DEVICE_TYPES.E_SOURCE
                    , E_DEVICE_TYPES.E_GENERATOR } ) );

            // Every route whose coupling count equals the maximum is kept; e.g. counts 0, 2, 2
            // keep the two routes with 2, and with no couplings at all max stays 0 and every route
            // is returned.
            var max_cp_num = 0;
            foreach( var route in devicesRoutes ) {
                max_cp_num = Math.Max( max_cp_num, route.Count( value => value.Type 
                        == E_DEVICE_TYPES.E_COUPLING ) );
            }

            foreach( var route in devicesRoutes ) {
                if( max_cp_num == route.Count( value => value.Type == E_DEVICE_TYPES.E_COUPLING ) ) {
                    ret.Add( route );
                }
            }

            return ret;
        }
        
        /// <summary>
        /// 供給装置が連系盤で区切られた場合の供給装置一覧
        /// </summary>
        /// <param name="targetDevice">対象機器</param>
        /// <returns>供給装置一覧</returns>
        public List< ClsDeviceInfo > GetSupplyDeviceInArea( ClsDeviceInfo targetDevice ) {
            var ret = new List< ClsDeviceInfo >();
            var  devicesRoutes = new List< List< ClsDeviceInfo > >() ;

            if( targetDevice == null ) {
                return ret;
            }

            devicesRoutes.AddRange( targetDevice.GetSrcDevicesRoutes( 
                new List< E_DEVICE_TYPES > { E_DEVICE_TYPES.E_TRANSFORMER
                , E_DEVICE_TYPES.E_GENERATOR } ) );

            foreach( var devices in devicesRoutes ) {
                // FindIndex returns -1 when the route has no coupling, so only suppliers reached
                // without crossing a coupling are listed.
                if( -1 == devices.FindIndex( target => target.Type == E_DEVICE_TYPES.E_COUPLING ) ) {
                    ret.Add( devices.LastOrDefault() );
                }
            }

            return ret;
        }

        /// <summary>
        /// 引数で渡された機器の供給元をたどり、連系盤がなければ
        /// ベース供給設備配下の最も右にある回路かどうかを判定する
        /// ベース供給装置は子負荷回路に渡す値を算出するための機能のため
        /// ベース供給設備と同名の機器が他にあればどれが正しいか分からないため
        /// </summary>
        /// <param name="baseModuleInfo">ベース供給装置</param>
        /// <returns>true分岐</returns>
        public bool IsLeftMostArea(ClsModuleInfo baseModuleInfo) {
            // Starts true and becomes false if a coupling feeds the conductor on either side of
            // the module, or if some coupling's output busbar has a coupling-free route containing
            // this module's first device; null input gives false.
            var ret = true;

            if (baseModuleInfo == null)
                return false;

            // Cleared once an adjacent coupling is found, which skips the map-wide scan below
            // since the answer is already false.
            var coupleSearch = true;

            //連系盤が入力か出力に耐えれば右端ではない
            var inRouteModule = baseModuleInfo.GetSrcModules(E_MODULE_TYPES.E_CONDUCTOR)
                .FirstOrDefault();
            if (inRouteModule != null) {
                // Both adjacency checks look for couplings among a conductor's source modules,
                // first for the input conductor, then for the output one.
                var cp_mods = inRouteModule.GetSrcModules(E_MODULE_TYPES.E_COUPLING);
                if (cp_mods != null && 0 < cp_mods.Count()) {
                    ret = false;
                    coupleSearch = false;
                }
            }

            var outRouteModule = baseModuleInfo.GetDestModules(E_MODULE_TYPES.E_CONDUCTOR)
                .FirstOrDefault();
            if( outRouteModule != null ) {
                var cp_mods = outRouteModule.GetSrcModules( E_MODULE_TYPES.E_COUPLING );
                if( cp_mods != null && 0 < cp_mods.Count() ) {
                    ret = false;
                    coupleSearch = false;
                }
            }

            // 連系盤が存在しない場合配下の母線が右端かどうか見に行く
            // ※供給元から辿っても再帰処理で連系盤が見つからなかったら再度母線が右端かチェック
            // ※供給元から辿っても連系盤が見つかった場合全ての母線が経由出来ていない為全て右端かチェック
            if( coupleSearch ) {
                // Each coupling module in the map is examined; routes are traced from the first
                // device of its first output conductor.
                foreach( var coupleModule in this.GetModules( E_MODULE_TYPES.E_COUPLING ) ) {
                    outRouteModule = coupleModule.GetDestModules( E_MODULE_TYPES.E_CONDUCTOR )
                        .FirstOrDefault();
                    if( outRouteModule != null ) {
                        foreach( var route in outRouteModule.GetFirstDevice().GetSrcDevicesRoutes() ) {

                            //出力設備が入力設備と同じ
                            if( route.Contains( baseModuleInfo.GetFirstDevice() ) ) {
                                if( route.Find( target => target.Type 
                                    == E_DEVICE_TYPES.E_COUPLING ) == null ) {
                                    ret = false;
                                    break;
                                }
                            }

                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 対象機器から供給設備を辿る。主幹用で使用
        /// 連系盤が複数個所に存在する場合は、それぞれのルートにおいて最大の連系盤を持つルートのみ対象とする
        /// </summary>
        /// <param name="targetDevice">対象母線機器</param>
        /// <returns>対象機器から主幹供給装置までのルート</returns>
        public List< ClsModuleInfo > GetMainSupplyModules( 
                ClsDeviceInfo targetDevice ) {
            var ret = new List< ClsModuleInfo >();
            var devicesRoutes = new List< List< ClsDeviceInfo > >();

            if( targetDevice == null ) {
                return ret;
            }

            // 対象機器から供給設備を辿る
            devicesRoutes.AddRange( targetDevice.GetSrcDevicesRoutes(
                new List<E_DEVICE_TYPES> { E_DEVICE_TYPES.E_TRANSFORMER, E_DEVICE_TYPES.E_GENERATOR } ) );

            // ルート探索時、最も多くの連系盤を有するルート一覧を探す
            var max_cp_num = 0;
            // Same maximum-coupling filter as GetMainSupplyRoutes, but over transformer and
            // generator routes, returning each kept route's supplier module.
            foreach( var route in devicesRoutes ) {
                max_cp_num = Math.Max( max_cp_num, route.Count( value => value.Type
                    == E_DEVICE_TYPES.E_COUPLING ) );
            }

            // 最大の連系盤を有するルートの供給設備をリストに突っ込む
            // ※通常の対象機器からの探索ルートでは最も連系盤を多く通過しているルートが
            //   供給側に連系盤を持たない前提
            foreach( var route in devicesRoutes ) {
                if( max_cp_num == route.Count( value => value.Type == E_DEVICE_TYPES.E_COUPLING ) ) {
                    // ParentModule of the route's last device; several kept routes ending at one
                    // device add its module more than once.
                    ret.Add( route.LastOrDefault().ParentModule );
                }
            }

            return ret;
        }

        /// <summary>
        /// 対象回路から連系盤以降を考慮しない出力側の回路のうち引数のリストに含まれるかどうかを見る
        /// ※この関数は計算用の関数であり、帯グラフ操作に影響しない
        /// </summary>
        /// <param name="moduleInfo">対象母線機器</param>
        /// <param name="moduleTypeList">種類リスト</param>
        /// <returns>主幹から供給されている範囲内にあるリスト</returns>
        public List<ClsModuleInfo> GetDestDevicesInCircuitWithoutCC(ClsModuleInfo moduleInfo, List<E_MODULE_TYPES> moduleTypeList) {
            var ret = new List<ClsModuleInfo>();

            // Walks destination modules recursively: a module whose type is in the list is
            // collected and not descended into, a feeder not in the list is descended into, and
            // any other module ends that branch. E.g. busbar → feeder → X with X's type listed
            // collects X through the feeder.
            foreach (var module in moduleInfo.GetDestModulesWithoutCC()) {
                if (moduleTypeList.Contains(module.Type))
                    ret.Add(module);
                else {
                    if (module.Type == E_MODULE_TYPES.E_FEEDER) {
                        var list = GetDestDevicesInCircuitWithoutCC(module, moduleTypeList);
                        ret.AddRange(list);
                    }
                }
            }

            return ret;
        }



        /// <summary>
        /// 配下情報から、主幹を供給回路の中から直近のベース供給装置を取得する
        /// 配下に連系盤がない場合は、最も左の配下にあるベースブロック供給装置
        /// 配下に連系盤がある場合は、定格電流値が最大の供給装置
        /// </summary>
        /// <returns>機器情報(供給側機器id、供給側機器モジュールの定格容量、供給側機器完全共用ID)、供給側機器が存在しない場合はnull</returns>
        public ClsModuleInfo GetPrimarySupplyInMainArea() {
            ClsModuleInfo ret = null;

            // Candidates are supply and generator modules; capacity comes from the module's
            // transformer or generator device.
            var tmpList = mModuleList.FindAll(target => target.Type == E_MODULE_TYPES.E_MV_SUPPLY
                                                        || target.Type == E_MODULE_TYPES.E_GENERATOR);
            // Starting at -1 lets a capacity of 0 still win the first comparison.
            var max_capacity = new decimal(-1);

            foreach (var moduleInfo in tmpList) {
                var capacity = new decimal();

                switch (moduleInfo.Type) {
                    case E_MODULE_TYPES.E_MV_SUPPLY:
                        var trans = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
                        capacity = ClsCalculation.ToDecimal(trans.Capacity);
                        break;
                    case E_MODULE_TYPES.E_GENERATOR:
                        var gen = moduleInfo.GetDevice(E_DEVICE_TYPES.E_GENERATOR) as ClsGeneratorInfo;
                        capacity = ClsCalculation.ToDecimal(gen.Capacity);
                        break;
                    default:
                        continue;
                }

                if (max_capacity < capacity) {
                    // A larger candidate is only taken when its first output conductor has no
                    // coupling among its source modules; a module with no output conductor counts
                    // as zero couplings and is accepted.
                    if ((moduleInfo.GetDestModules(E_MODULE_TYPES.E_CONDUCTOR)
                        .FirstOrDefault()?.GetSrcModules(E_MODULE_TYPES.E_COUPLING).Count ?? 0) == 0) {

                        ret = moduleInfo;
                        max_capacity = capacity;
                    }
                }
                else if (max_capacity == capacity) {
                    // On a capacity tie, the candidate replaces the current pick if it appears
                    // earlier in the source list (without CC) of the pick's output conductor; e.g.
                    // list [B, A] with A held and B tied gives B.
                    var baseModule = ret.GetDestModules(E_MODULE_TYPES.E_CONDUCTOR)
                        .FirstOrDefault();

                    if (baseModule != null) {
                        var srcModules = baseModule.GetSrcModulesWithoutCC();

                        if (srcModules.IndexOf(moduleInfo) != -1 &&
                            srcModules.IndexOf(moduleInfo) < srcModules.IndexOf(ret)) {
                            ret = moduleInfo;
                        }
                    }
                }
            }

            return ret;
        }
        
        /// <summary>
        /// 対象機器（母線）の定格電流（配線用遮断機のみ）（連系盤を経由しないルート）
        /// </summary>
        /// <param name="targetModule">対象へ機器供給区画モジュール</param>
        /// <returns>供給電流の合計</returns>
        public decimal GetTotalRatedCurrentInArea(ClsModuleInfo targetModule) {
            decimal totalRatedCurrent = 0;

            if( targetModule == null )
                return totalRatedCurrent;

            // Only coupling-free routes toward breakers are summed, and only when the last device
            // is a ClsBreakerInfo; e.g. two breakers rated 50 and 30 give 80.
            var tragetDevice = targetModule.GetFirstDevice();
            if (tragetDevice != null) {
                foreach( var route in GetSrcDeviceRotesInArea(
                    tragetDevice, new List< E_DEVICE_TYPES > { E_DEVICE_TYPES.E_BREAKER } ) ) {
                    if( 0 < route.Count ) {
                        // 末尾が配線用遮断機であれば定格電流を加算
                        var breaker = route.LastOrDefault() as ClsBreakerInfo;
                        if( breaker != null ) {
                            totalRatedCurrent += ClsCalculation.ToDecimal(breaker.RatedCurrent);
                        }
                    }
                }
            }

            return totalRatedCurrent;
        }

        /// <summary>
        /// Filters GetSrcDevicesRoutes(types) down to routes with zero coupling devices, keeping
        /// their order; a null target gives an empty list.
        /// </summary>
        public List<List<ClsDeviceInfo>> GetSrcDeviceRotesInArea(
            ClsDeviceInfo targetDevice, List<E_DEVICE_TYPES> types) {
            var ret = new List<List<ClsDeviceInfo>>();

            if( targetDevice != null ) {
                foreach( var route in targetDevice.GetSrcDevicesRoutes( types ) ) {
                    // 連系盤を経由するルートはスキップ
                    if( 0 == route.Count( value => value.Type 
                            == E_DEVICE_TYPES.E_COUPLING ) ) {
                        ret.Add( route );
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 対象機器（供給を表すモジュール）の出力先をたどり、
        /// 配下の区画が連系盤かどうかだけを見て下の区画が連系盤であれば数値を足していく処理
        /// </summary>
        /// <param name="targetModule">対象の供給を表すモジュール</param>
        /// <returns>回路容量の合計</returns>
        public decimal GetTotalSupplyCapacityInSameAreaByDestModule(ClsModuleInfo targetModule) {
            decimal totalSupplyCapacity = 0;

            var routes = new List<List<ClsDeviceInfo>>();

            if (targetModule == null)
                return totalSupplyCapacity;
            // Only supply and generator modules are accepted; any other type returns 0.
            if (targetModule.Type != E_MODULE_TYPES.E_MV_SUPPLY && targetModule.Type != E_MODULE_TYPES.E_GENERATOR)
                return totalSupplyCapacity;

            // The first destination module's first device is the busbar from which routes are
            // traced back, so every supplier feeding it without a coupling is included.
            var target = targetModule.GetDestModules().FirstOrDefault();
            if (target == null)
                return totalSupplyCapacity;

            var targetDevice = target.GetFirstDevice();
            if (targetDevice != null) {

                // 対象機器から供給設備を辿る
                routes.AddRange(targetDevice.GetSrcDevicesRoutes(
                    new List<E_DEVICE_TYPES> { E_DEVICE_TYPES.E_TRANSFORMER, E_DEVICE_TYPES.E_GENERATOR }));

                foreach (var route in routes) {
                    // 連系盤を経由するルートはスキップ
                    if (0 < route.Count(value => value.Type == E_DEVICE_TYPES.E_COUPLING)) {
                        continue;
                    }

                    var device = route.LastOrDefault();
                    if (device == null) continue;

                    // Sums capacity, not current: generator or transformer capacity, skipping an
                    // endpoint whose cast fails.
                    switch (device.Type) {
                        case E_DEVICE_TYPES.E_GENERATOR:
                            var gen = device as ClsGeneratorInfo;
                            if (gen != null)
                                totalSupplyCapacity += ClsCalculation.ToDecimal(gen.Capacity);
                            break;
                        case E_DEVICE_TYPES.E_TRANSFORMER:
                            var trans = device as ClsTransformerInfo;
                            if (trans != null)
                                totalSupplyCapacity += ClsCalculation.ToDecimal(trans.Capacity);
                            break;
                    }
                }
            }

            return totalSupplyCapacity;
        }

        /// <summary>
        /// 配下情報から、主幹を供給回路の中から直近のベース供給装置を取得する
        /// 配下に連系盤がない場合は、最も左の配下にあるベースブロック供給装置
        /// 配下に連系盤がある場合は、定格容量値が最大の供給装置
        /// </summary>
        /// <param name="moduleTypeList">供給側機器のモジュール種別</param>
        /// <returns>機器情報(供給側機器id、供給側機器モジュールの定格容量、供給側機器完全共用ID)、供給側機器が存在しない場合はnull</returns>
        private ClsModuleInfo GetLargestCapacitySupplyModule(List<E_MODULE_TYPES> moduleTypeList) {
            ClsModuleInfo ret = null;

            // A null or empty type list yields null without scanning.
            if (moduleTypeList == null || moduleTypeList.Count == 0) {
                return ret;
            }

            var tmpList = mModuleList.FindAll( target => moduleTypeList.Contains( target.Type ) );
            var max_capacity = new decimal(-1);

            foreach (var moduleInfo in tmpList) {
                var capacity = new decimal();

                switch (moduleInfo.Type) {
                    case E_MODULE_TYPES.E_MV_SUPPLY:
                        var trans = moduleInfo.GetDevice(E_DEVICE_TYPES.E_TRANSFORMER) as ClsTransformerInfo;
                        capacity = ClsCalculation.ToDecimal(trans.Capacity);
                        break;
                    case E_MODULE_TYPES.E_GENERATOR:
                        var gen = moduleInfo.GetDevice(E_DEVICE_TYPES.E_GENERATOR) as ClsGeneratorInfo;
                        capacity = ClsCalculation.ToDecimal(gen.Capacity);
                        break;
                    default:
                        continue;
                }

                // Unlike GetPrimarySupplyInMainArea, the larger capacity wins here with no
                // coupling check.
                if (max_capacity < capacity) {
                    ret = moduleInfo;
                    max_capacity = capacity;
                }
                else if (max_capacity == capacity) {
                    // Ties use the same rule: the candidate earlier in the current pick's output
                    // conductor source list (without CC) replaces it.
                    var baseModule = ret.GetDestModules(E_MODULE_TYPES.E_CONDUCTOR)
                        .FirstOrDefault();

                    if (baseModule != null) {
                        var srcModules = baseModule.GetSrcModulesWithoutCC();

                        if (srcModules.IndexOf(moduleInfo) != -1 &&
                            srcModules.IndexOf(moduleInfo) < srcModules.IndexOf(ret)) {
                            ret = moduleInfo;
                        }
                    }
                }
            }

            return ret;
        }
    }
}
