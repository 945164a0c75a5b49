namespace JXLSchema
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    public enum volumeComputationMethodType
    {
        AboveAnElevation,
        VoidVolume,
        SurfaceToElevation,
        SurfaceToSurface,
        StockpileDepression,
        SurfaceArea,
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    public enum volumeUnitsType
    {
        CubicMetres,
        CubicFeet,
        CubicUSSurveyFeet,
        CubicYards,
        CubicUSSurveyYards,
        AcreFeet,
        USAcreFeet,
    }
}
