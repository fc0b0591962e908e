namespace evlera
{
    /// <summary>
    /// One value per array of LocalizeTextConsts, with the same name.
    /// </summary>
    public enum LocalizeTextEnums
    {
        startText,
        commonPrivacyPoricyText,
        commonItemGetText,
        nextworkErrorText,
        commonItemFullText,
        commonItemLockText,
        commonRecommendText,
        commonRecipitLockText,
        adwErrorText
    }
}
