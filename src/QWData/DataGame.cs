/*
 * Per-session game state, kept as a DataModule singleton. It holds the room and scene info, which
 * callers see only through their interfaces, and two flags. Both init and leaveGame reset
 * everything through clear.
 */
using ValbeRo;
using QWData;

namespace QWData
{
    public class DataGame : QWData.DataModule<DataGame>
    {
        // 用此标志来判定，退出消息是不是来自游戏客户端
        // true		消息来自游戏客户端
        // false	消息来自服务器
        public bool isQuit = false;

        // 标记是否扣除玩家道具（金币），默认是true，由状态栏设置。子弹使用金币时需要
        public bool isConsumeGold { get; set; }

        // 房间信息
        private RoomInfo _room = new RoomInfo();
        public IRoomInfo room { get { return _room; } }

        // 场景信息
        private SceneInfo _scene = new SceneInfo();
        public ISceneInfo scene { get { return _scene; } }

        // 初始化
        public override void init()
        {
            clear();
        }

        public override void leaveGame()
        {
            base.leaveGame();
            clear();
        }

        /// <summary>
        /// clear runs the base reset first. It then turns gold consumption back on, clears the room
        /// and scene in place, and marks the quit flag as coming from the server.
        /// </summary>
        public override void clear()
        {
            base.clear();
            isConsumeGold = true;
            _room.clear();
            _scene.clear();
            isQuit = false;
        }
    }
}
