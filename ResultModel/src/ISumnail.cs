/*
 * Declares lookups of ProfileData summaries: one profile by sequence, profile and repeat or by
 * total cycle, or lists by sequence and repeat, by sequence, or all.
 */
using System.Collections.Generic;

namespace ResultModel
{
    public interface ISumnail
    {
        ProfileData GetSumnailProf(uint seq, uint prof, uint repeat);
        ProfileData GetSumnailProf(uint total);
        ProfileData GetSumnailProf();

        List<ProfileData> GetSumnailProfAll(uint seq, uint repeat);
        List<ProfileData> GetSumnailProfAll();

        List<ProfileData> GetSumnailSeqAll(uint seq);
        List<ProfileData> GetSumnailSeqAll();

        List<ProfileData> GetSumnailAll();

    }
}
