/*
 * Defines a board panel that blocks everything: pieces cannot fall into it, match on it, swap with
 * it, replace it or fill it, and the panel reports itself as solid. The only way it reacts is
 * through splash damage. Each hit may add to a level goal count chosen by the current game type,
 * then lowers the panel's durability by one and plays the hit sound and animation.
 */
using UnityEngine;

[AddComponentMenu("JMF/Panels/RockPanel")]
public class RockPanel : PanelDefinition {

    public override bool splashDamage(BoardPanel bp) {
        // The three game-type groups share no codes, so at most one DesEventCount call fires per
        // hit. Its second argument is 1, 2 or 3 depending on the group, and any other game type
        // skips the count but still takes the damage below.
        if (MonoSingleton<LevelManager>.inst.GameType == "OB" || MonoSingleton<LevelManager>.inst.GameType == "OBI" || MonoSingleton<LevelManager>.inst.GameType == "OBT" || MonoSingleton<LevelManager>.inst.GameType == "OBIT" || MonoSingleton<LevelManager>.inst.GameType == "SBTSS" || MonoSingleton<LevelManager>.inst.GameType == "SBITSS" || MonoSingleton<LevelManager>.inst.GameType == "SBITSSS" || MonoSingleton<LevelManager>.inst.GameType == "OBWT" || MonoSingleton<LevelManager>.inst.GameType == "SBIDSS" || MonoSingleton<LevelManager>.inst.GameType == "SBIDWSS" || MonoSingleton<LevelManager>.inst.GameType == "SBTDSS" || MonoSingleton<LevelManager>.inst.GameType == "IBTDSS" || MonoSingleton<LevelManager>.inst.GameType == "SBTDS" || MonoSingleton<LevelManager>.inst.GameType == "SBIS") {
            MonoSingleton<GameManager1>.inst.DesEventCount(40, 1, bp.master.position);
        }
        if (MonoSingleton<LevelManager>.inst.GameType == "OOB" || MonoSingleton<LevelManager>.inst.GameType == "OWB" || MonoSingleton<LevelManager>.inst.GameType == "OOBT" || MonoSingleton<LevelManager>.inst.GameType == "SWBS" || MonoSingleton<LevelManager>.inst.GameType == "SSBTS" || MonoSingleton<LevelManager>.inst.GameType == "SWBDS" || MonoSingleton<LevelManager>.inst.GameType == "SSBDS" || MonoSingleton<LevelManager>.inst.GameType == "SWB") {
            MonoSingleton<GameManager1>.inst.DesEventCount(40, 2, bp.master.position);
        }
        if (MonoSingleton<LevelManager>.inst.GameType == "OOOB" || MonoSingleton<LevelManager>.inst.GameType == "OOWB" || MonoSingleton<LevelManager>.inst.GameType == "SOWB" || MonoSingleton<LevelManager>.inst.GameType == "STTBS") {
            MonoSingleton<GameManager1>.inst.DesEventCount(40, 3, bp.master.position);
        }
        // Durability drops by exactly one per splash hit, with no lower bound checked here, and
        // the method always returns true.
        bp.durability--;
        playAudioVisuals(bp);
        return true;
    }

    public override bool allowsGravity(BoardPanel bp) {
        return false;
    }

    public override bool isMatchable(BoardPanel bp) {
        return false;
    }

    public override bool isSwitchable(BoardPanel bp) {
        return false;
    }

    public override bool isDestructible(BoardPanel bp) {
        return false;
    }

    //cannot be stolen or replaced
    public override bool isStealable(BoardPanel bp) {
        return false;
    }

    public override bool isFillable(BoardPanel bp) {
        return false;
    }

    public override bool isSolid(BoardPanel bp) {
        return true;
    }

    //Plays the rock hit sound, and the in-level animation of the rock being hit
    public override void playAudioVisuals(BoardPanel bp) {
        bp.master.gm.audioScript.playSound(PlayFx.ROCKP);
        bp.master.gm.animScript.doAnim(animType.ROCKHIT, bp.master.arrayRef[0], bp.master.arrayRef[1]);
    }

}
