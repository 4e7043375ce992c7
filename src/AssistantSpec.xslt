<?xml version="1.0" encoding="utf-8"?>
<!-- Test specification: per standard, each clause with the settings it was tested with. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/Standards">
    <html>
      <body>
        <xsl:for-each select="Standard">
          <h1><xsl:value-of select="@name"/></h1>
          <ul>
            <xsl:for-each select="TestItems/TestItem">
              <li><xsl:value-of select="@name"/>
                <xsl:for-each select="TestResult/Settings/Setting">; <xsl:value-of select="@name"/> = <xsl:value-of select="."/></xsl:for-each>
                <xsl:for-each select="TestResult/Results/Result">; <xsl:value-of select="@name"/></xsl:for-each>
              </li>
            </xsl:for-each>
          </ul>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
