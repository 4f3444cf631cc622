/*
 * Defines a collectible piece that is never spawned at random and takes no part in special powers
 * or match rules. Pieces in slot 0 are registered in the winning conditions' treasureList3 when
 * they are created. When one is destroyed, it may update one of two goal counters picked by game
 * type, and it always plays the collected sound and animation.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("JMF/Pieces/DustPiece")]
public class DustPiece : PieceDefinition {

    WinningConditions wc {
        get { return JMFUtils.wc; }
    }

    //GamePieces have a '.pd' (piece definition) that determines what happens when certain things occur
    public override PieceDefinition chanceToSpawnThis(int x, int y) {
        //Default - do not randomly create tokens
        return null;
    }

    //called once per object, when one is created, if this piece type is assigned to it in the PieceList
    //register this object into the Win Condition
    public override void onPieceCreated(GamePiece gp) {
        // Only slot 0 pieces are tracked, so a piece of this type created in any other slot never
        // enters the list.
        if (gp.slotNum == 0) { wc.treasureList3.Add(gp); }
    }

    //called any time a gamepiece that utilizes this object is destroyed
    public override void onPieceDestroyed(GamePiece gp) {
        // The two game-type sets share no codes, so a destroyed piece raises at most one pair:
        // DesEventCount with index 2 together with DesCount1[2], or index 3 together with
        // DesCount1[3]. This keeps the event and the counter in step.
        if (MonoSingleton<LevelManager>.inst.GameType == "SIDSS" || MonoSingleton<LevelManager>.inst.GameType == "SIDWSS") {
            MonoSingleton<GameManager1>.inst.DesEventCount(60, 2, gp.master.position);
            MonoSingleton<GameManager1>.inst.DesCount1[2]++;
        }
        if (MonoSingleton<LevelManager>.inst.GameType == "SWBDS" || MonoSingleton<LevelManager>.inst.GameType == "SSTD" || MonoSingleton<LevelManager>.inst.GameType == "SSTDS" || MonoSingleton<LevelManager>.inst.GameType == "SSSD" || MonoSingleton<LevelManager>.inst.GameType == "STTDS" || MonoSingleton<LevelManager>.inst.GameType == "SBTDSS" || MonoSingleton<LevelManager>.inst.GameType == "SSBDS" || MonoSingleton<LevelManager>.inst.GameType == "SBIDSS" || MonoSingleton<LevelManager>.inst.GameType == "SSIDS" || MonoSingleton<LevelManager>.inst.GameType == "IBTDSS" || MonoSingleton<LevelManager>.inst.GameType == "SBTDS") {
            MonoSingleton<GameManager1>.inst.DesEventCount(60, 3, gp.master.position);
            MonoSingleton<GameManager1>.inst.DesCount1[3]++;
        }


        // This feedback runs for every destruction, even when no game type above matched.
        gm.audioScript.playSound(PlayFx.TREASURECOLLECTED);
        gm.animScript.doAnim(animType.TREASURECOLLECTED, gp.master.arrayRef[0], gp.master.arrayRef[1]);
    }

    //called whenver the piece with this definition is activated and is performing its power. 
    // - can return TRUE or FALSE to determine game flow, but it can be ignored.
    public override bool performPower(int[] arrayRef) {
        return false;
    }
    //spcial condition attached to this pd when checking a match BETWEEN PIECES
    public override bool powerMatched(int posX1, int posY1, int posX2, int posY2, bool execute, PieceDefinition thisPd, PieceDefinition otherPd) {
        return false;
    }
    //Extra conditions present when THIS PIECE IS IN A LINK with other pieces
    // - return true to break the chain (used for detectives, treasure)
    public override bool matchConditions(int xPos, int yPos, List<Board> linkedCubesX, List<Board> linkedCubesY) {

        // Returning false never breaks a chain, so this piece matches like an ordinary piece.
        return false;
    }

}
