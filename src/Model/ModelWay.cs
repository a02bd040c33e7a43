namespace MySql2DoNet.Model
{
    /// <summary>
    /// PHPGENERAL switches BuilderBase to #KEY placeholders and .php output.
    /// </summary>
    public enum ModelWay
    {
        /// <summary>
        /// 抽象工厂创建
        /// </summary>
        FACTORY=1, 
        /// <summary>
        /// 常规创建
        /// </summary>
        GENERAL = 2,
        /// <summary>
        /// PHP解析器
        /// </summary>
        PHPGENERAL=3,
        
    }
}
