namespace SolteNor {
  ///TitleHorzAlign
  public enum TitleHorzAlign {
    
    ///scgTHALeft -> 0
    scgTHALeft = 0,
    
    ///scgTHACenter -> 1
    scgTHACenter = 1,
    
    ///scgTHARight -> 2
    scgTHARight = 2,
  }
}
