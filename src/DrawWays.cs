namespace JaldeTro {
    /// <summary>
    /// 抽奖方式，以名称保存在设置文件的 DrawWay 元素中。
    /// </summary>
    public enum DrawWays {
        ByList,
        ByPhoto
    }
}
