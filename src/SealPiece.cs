/*
 * Defines a piece with no power of its own that turns into a special piece when it sits in a
 * larger match. The conversion happens during match checking and stops the chain, so the piece
 * survives. Afterwards the board briefly locks the piece, wiggles it and asks for possible moves
 * to be checked again.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("JMF/Pieces/SealPiece")]
public class SealPiece : PieceDefinition {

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
        //Convert Special
        //Simply check to see if it has more neighbors than what was just created - the other cube exchanges will have been solved by the time this matchCheck occurs
        if (gm.board[xPos, yPos].piece.slotNum >= 8) {
            // A count above one in either direction means the piece links to at least two others
            // in that line. Slots below 8, or smaller links, fall through and return false.
            if (linkedCubesX.Count > 1 || linkedCubesY.Count > 1) {
                //play a sound
                gm.audioScript.playSound(PlayFx.SWITCHFX);

                // The special type comes from the first entry of pieceTypes, and the variant is
                // the slot minus 8, so slot 8 gives variant 0 and slot 10 gives variant 2.
                PieceDefinition spawnPool = gm.pieceTypes[0];
                //Converts this cube to a special one of [slotNum - 8] (8 is special A).
                gm.board[xPos, yPos].convertToSpecial(spawnPool, gm.board[xPos, yPos].piece.slotNum - 8);

                //animate a 'wiggle' to alert the user
                gm.board[xPos, yPos].panelHit();
                //Locks gravity from this one piece for a moment
                StartCoroutine(gm.lockJustCreated(xPos, yPos, 0.3f));
                //tweens a wiggle to the converted piece
                LeanTween.scale(gm.board[xPos, yPos].piece.thisPiece, Vector3.one * 1.5f, 0.15f).setLoopPingPong().setRepeat(2).setEase(LeanTweenType.easeInElastic);

                //Don't count this chain as a traditional match. Creates a new 'double chance' to get a new match.
                gm.checkedPossibleMove = false;
                return true; //Do not destroy this cube - continue gravity after it has been converted. 
            }
        }


        return false;
    }
}
