namespace BraroVan.Easy.Builder
{
    /// <summary>
    /// Named values for AlarmChain.BuildType (EasyBuilder.Run picks the builder from it).
    /// </summary>
    public static class BuilderType
    {
        /// <summary>
        /// Totalizer threshold alarm: the normal alarm builder with rearm, like the counters (2).
        /// </summary>
        public const int NWS14X = 2;
    }
}
